/*
 * Hands out colors from a fixed palette in a repeating cycle. One static counter is shared by
 * NextColor, NextColorIndex and GetNextColor, so every caller advances the same sequence; Reset
 * rewinds it to the first color.
 */
namespace Burners.UI
{
    using System.Collections.Generic;
    using System.Drawing;

    public static class ColorRotator
    {
        public static readonly Color[] Colors = {
            Color.SaddleBrown,
            Color.Fuchsia,
            Color.MediumBlue,
            Color.Purple,
            Color.ForestGreen,
            Color.DarkOrange,
            Color.Cyan,
            Color.LightSlateGray,
            Color.SteelBlue,
            Color.Black,
            Color.Aqua,
            Color.Tomato,
            Color.Chartreuse,
            Color.DarkOrchid,
            Color.CornflowerBlue,
            Color.Sienna,
            Color.PaleGreen,
            Color.HotPink,
            Color.DeepSkyBlue,
            Color.MediumSlateBlue,
            Color.Chocolate,
            Color.LightSeaGreen,
            Color.DarkMagenta,
            Color.RoyalBlue,
            Color.Firebrick,
            Color.YellowGreen,
            Color.MediumPurple
        };

        /// <summary>
        /// Index of the color to hand out next; it may equal Colors.Length until the next read
        /// wraps it.
        /// </summary>
        private static int _colorIndex;

        public static void Reset()
        {
            _colorIndex = 0;
        }

        public static Color NextColor
        {
            get { return Colors[NextColorIndex]; }
        }

        public static int NextColorIndex
        {
            get
            {
                // Wrapping happens before the read: with 27 colors, after index 26 is returned the
                // counter is 27, and this call resets it to 0.
                if (_colorIndex >= Colors.Length)
                {
                    _colorIndex = 0;
                }
                return _colorIndex++;
            }
        }

        public static Color GetNextColor(ICollection<Color> excluded)
        {
            int currentColorIndex = NextColorIndex;

            int tempColorIndex = currentColorIndex;

            // Walks the palette at most once from the current position, skipping excluded colors
            // until the index returns to its start.
            do
            {
                if (!excluded.Contains(Colors[tempColorIndex]))
                {
                    return Colors[tempColorIndex];
                }

                tempColorIndex = NextColorIndex;
            } while (currentColorIndex != tempColorIndex);

            // Every color was excluded, so the next one in rotation is taken anyway.
            return NextColor;
        }
    }
}
