/*
 * Horizontal or vertical layout orientation, the only two choices offered.
 */
namespace Burners.Widgets.Data
{
    public enum OrientationEnum
    {
        Horizontal,
        Vertical,
    }
}
