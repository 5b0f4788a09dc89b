using System.Drawing;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// One cell of the patch chart. Positions and sizes are in millimetres, relative to the label
    /// (page) the cell is printed on.
    /// </summary>
    class Cell
    {
        public double X { get; set; }

        public double Y { get; set; }

        public double W { get; set; }

        public double H { get; set; }

        /// <summary>
        /// Height of the framed colour box at the top of the cell; the rest holds the text.
        /// </summary>
        public double DrawRectH { get; set; }

        public string Text { get; set; }

        public string TextFont { get; set; }

        public float TextFontSize { get; set; }

        public Color TextColor { get; set; }

        public Color FrameColor { get; set; }

        public Color TextFrameColor { get; set; }

        /// <summary>
        /// Color.Empty means no fill.
        /// </summary>
        public Color BgColor { get; set; }

        public bool IsFrame { get; set; }

        public bool IsTextFrame { get; set; }

        public CellType Type { get; set; }

        /// <summary>
        /// Label column of the cell, from 1.
        /// </summary>
        public int PageNumX { get; set; }

        /// <summary>
        /// Label row of the cell, from 1.
        /// </summary>
        public int PageNumY { get; set; }
    }
}
