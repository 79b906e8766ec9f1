/*
 * Names twelve bevel variants, from box and frame to lines and spacers.
 */
namespace Burners.Widgets {
    public enum BevelType { Box, Frame, HorizontalLine, VerticalLine, Spacer, M, Hard, Rectangle, BottomRight, Vertical, ThickBevel, Down }
}
