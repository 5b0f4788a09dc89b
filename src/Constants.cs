using System.Drawing;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// Values shared by the form, the patch layout and the printing.
    /// </summary>
    class Constants
    {
        /// <summary>
        /// Step counts offered in the patch count box; a step count n gives an (n * 2 + 1) x (n * 2 + 1) grid.
        /// </summary>
        public static readonly int[] STEPCOUNTARRAY = { 1, 2 };

        public const string LABELUNITMM = "mm";

        public const string LABELUNITINCH = "inch";

        /// <summary>
        /// Page number brush
        /// </summary>
        public static readonly Brush BRASHBK = Brushes.Black;

        /// <summary>
        /// Cut line colour
        /// </summary>
        public static readonly Color BLUE = Color.Blue;

        /// <summary>
        /// Layer line colour
        /// </summary>
        public static readonly Color BLACK = Color.Black;
    }
}
