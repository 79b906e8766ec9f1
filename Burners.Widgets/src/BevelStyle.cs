/*
 * Three bevel appearances: lowered, raised, and outset edge styles.
 */
namespace Burners.Widgets {
    public enum BevelStyle { Lowered, Raised, Outset }
}
