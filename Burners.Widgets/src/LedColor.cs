/*
 * LED colours, including the two-colour GreenRed and RedGreen combinations.
 */
namespace Burners.Widgets {
    public enum LedColor { Red, Green, Amber, GreenRed, RedGreen, Yellow }
}
