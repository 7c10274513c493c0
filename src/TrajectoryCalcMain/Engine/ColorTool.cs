/*
 * Supplies WPF colors: a shared random generator feeds two helpers that build opaque random grey
 * or random RGB colors, next to fixed opaque named colors and one translucent white.
 */
using System.Windows.Media;

namespace TrajectoryCalcMain.Engine
{
    public static class ColorTool
    {
        /// <summary>
        /// One generator shared by both helpers, so successive calls continue a single sequence.
        /// </summary>
        static System.Random Rand = new System.Random();

        public static Color RandomGreyScaleColor()

        {
            // Next(0, 255) excludes its upper bound, so each channel falls in 0 to 254; one value
            // fills red, green and blue to keep the color grey.
            var random = (byte)Rand.Next(0, 255);
            return Color.FromArgb(255, random, random, random);
        }

        public static Color RandomColor()
        {
            var r = (byte)Rand.Next(0, 255);
            var g = (byte)Rand.Next(0, 255);
            var b = (byte)Rand.Next(0, 255);

            return Color.FromArgb(255, r, g, b);
        }
        public readonly static Color BLACK = Color.FromArgb(255, 0, 0, 0);
        public readonly static Color WHITE = Color.FromArgb(255, 255, 255, 255);
        public readonly static Color GREY = Color.FromArgb(255, 128, 128, 128);

        public readonly static Color RED = Color.FromArgb(255, 255, 0, 0);
        public readonly static Color ORANGE = Color.FromArgb(255, 255, 128, 0);
        public readonly static Color YELLOW = Color.FromArgb(255, 255, 255, 0);

        public readonly static Color GREEN = Color.FromArgb(255, 0, 255, 0);
        public readonly static Color SKY = Color.FromArgb(255, 128, 255, 0);

        public readonly static Color BLUE = Color.FromArgb(255, 0, 0, 255);

        public readonly static Color GREY_TRANSPARENT = Color.FromArgb(200, 255, 255, 255);
    }
}
