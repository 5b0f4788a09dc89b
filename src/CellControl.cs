using System.Drawing;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// Lays out the patch chart from the current UIDataControl values: one layer per blue value,
    /// each with a header row and one row per green value, and one column per red value. The
    /// cells are placed on labels (pages) of the label size.
    /// </summary>
    class CellControl
    {
        static private CellControl _singleton = new CellControl();

        private const double LABEL_COLUMN_WIDTH = 15.0;
        private const double PATCH_COLUMN_WIDTH = 16.0;
        private const double HEADER_ROW_HEIGHT = 16.0;
        private const double PATCH_ROW_HEIGHT = 13.0;
        private const double PATCH_RECT_HEIGHT = 9.0;
        private const string TEXT_FONT = "Arial";
        private const float TEXT_FONT_SIZE = 8f;
        private const float PATCH_FONT_SIZE = 6f;

        /// <summary>
        /// Left margin, label column and one column per red value.
        /// </summary>
        public int CellNumX
        {
            get
            {
                return GetPatchNum() + 2;
            }
        }

        /// <summary>
        /// For each blue value a header row and one row per green value.
        /// </summary>
        public int CellNumY
        {
            get
            {
                return GetPatchNum() * (GetPatchNum() + 1);
            }
        }

        public int PrintableAreaX
        {
            get
            {
                return (int)UIDataControl.GetInstance().LabelWidthMili;
            }
        }

        public int PrintableAreaY
        {
            get
            {
                return (int)UIDataControl.GetInstance().LabelHeightMili;
            }
        }

        private CellControl()
        {
        }

        public static CellControl GetInstance()
        {
            return _singleton;
        }

        /// <summary>
        /// Builds the chart, indexed [column, row], from the current values.
        /// </summary>
        public Cell[,] GetCellInfo()
        {
            UIDataControl uiDataControl = UIDataControl.GetInstance();
            int stepCount = uiDataControl.StepCount;
            int stepRange = uiDataControl.StepRange;
            int patchNum = GetPatchNum();
            int cellNumX = CellNumX;
            int cellNumY = CellNumY;
            int printableAreaX = PrintableAreaX;
            int printableAreaY = PrintableAreaY;
            Cell[,] cells = new Cell[cellNumX, cellNumY];

            // Columns: the margin, the label column, then one column for each red value. A column
            // that does not fit in what is left of the label starts the next label column.
            double[] colX = new double[cellNumX];
            double[] colW = new double[cellNumX];
            int[] colPage = new int[cellNumX];
            double x = 0;
            int pageX = 1;
            for (int i = 0; i < cellNumX; i++)
            {
                colW[i] = (i == 0) ? uiDataControl.XOffset : (i == 1) ? LABEL_COLUMN_WIDTH : PATCH_COLUMN_WIDTH;
                if (x > 0 && x + colW[i] > printableAreaX)
                {
                    pageX++;
                    x = 0;
                }
                colX[i] = x;
                colPage[i] = pageX;
                x += colW[i];
            }

            // Rows: a layer that does not fit in what is left of the label but fits on a whole one
            // starts on the next label; a layer taller than a label flows row by row.
            double layerHeight = HEADER_ROW_HEIGHT + PATCH_ROW_HEIGHT * patchNum;
            double y = 0;
            int pageY = 1;
            for (int layer = 0; layer < patchNum; layer++)
            {
                if (y > 0 && y + layerHeight > printableAreaY && layerHeight <= printableAreaY)
                {
                    pageY++;
                    y = 0;
                }
                int bValue = uiDataControl.BValue + (layer - stepCount) * stepRange;
                for (int row = 0; row <= patchNum; row++)
                {
                    int j = layer * (patchNum + 1) + row;
                    double h = (row == 0) ? HEADER_ROW_HEIGHT : PATCH_ROW_HEIGHT;
                    if (y > 0 && y + h > printableAreaY)
                    {
                        pageY++;
                        y = 0;
                    }
                    int gValue = uiDataControl.GValue + (row - 1 - stepCount) * stepRange;
                    for (int i = 0; i < cellNumX; i++)
                    {
                        int rValue = uiDataControl.RValue + (i - 2 - stepCount) * stepRange;
                        Cell cell = new Cell();
                        cell.X = colX[i];
                        cell.Y = y;
                        cell.W = colW[i];
                        cell.H = h;
                        cell.PageNumX = colPage[i];
                        cell.PageNumY = pageY;
                        cell.Text = "";
                        cell.TextFont = TEXT_FONT;
                        cell.TextFontSize = TEXT_FONT_SIZE;
                        cell.TextColor = Color.Black;
                        cell.FrameColor = Color.Black;
                        cell.TextFrameColor = Color.Black;
                        cell.BgColor = Color.Empty;
                        if (row == 0)
                        {
                            SetHeaderCell(cell, i, layer, bValue, rValue);
                        }
                        else
                        {
                            SetPatchRowCell(cell, i, rValue, gValue, bValue);
                        }
                        cells[i, j] = cell;
                    }
                    y += h;
                }
            }
            return cells;
        }

        /// <summary>
        /// Header row of a layer: the title (first layer) or the layer line, the blue value and
        /// the red value of each column.
        /// </summary>
        private void SetHeaderCell(Cell cell, int column, int layer, int bValue, int rValue)
        {
            if (column == 0)
            {
                if (layer == 0)
                {
                    UIDataControl uiDataControl = UIDataControl.GetInstance();
                    cell.Type = CellType.TITLELAYOUT;
                    cell.Text = MessageString.STR_TITLE_NAME + "\n" + string.Format("R:{0} G:{1} B:{2} ({3})",
                        uiDataControl.RValue, uiDataControl.GValue, uiDataControl.BValue, uiDataControl.StepRange);
                }
                else
                {
                    cell.Type = CellType.LAYERLAYOUT;
                }
            }
            else if (column == 1)
            {
                cell.Type = CellType.YELLOWLAYOUT;
                cell.Text = string.Format("B:{0}", bValue);
            }
            else
            {
                cell.Type = CellType.CYANLAYOUT;
                cell.Text = string.Format("R:{0}", rValue);
            }
        }

        /// <summary>
        /// Patch row: the blank margin, the green value and one patch per red value.
        /// </summary>
        private void SetPatchRowCell(Cell cell, int column, int rValue, int gValue, int bValue)
        {
            if (column == 0)
            {
                cell.Type = CellType.PRINTLAYOUTX;
            }
            else if (column == 1)
            {
                cell.Type = CellType.MAGENTALAYOUT;
                cell.Text = string.Format("G:{0}", gValue);
            }
            else
            {
                cell.Type = CellType.PATCHLAYOUT;
                cell.IsFrame = true;
                cell.IsTextFrame = true;
                cell.DrawRectH = PATCH_RECT_HEIGHT;
                cell.TextFontSize = PATCH_FONT_SIZE;
                cell.Text = string.Format("{0},{1},{2}", rValue, gValue, bValue);
                // A patch whose values leave 0..255 cannot be printed and is left unfilled.
                if (IsColorValue(rValue) && IsColorValue(gValue) && IsColorValue(bValue))
                {
                    cell.BgColor = Color.FromArgb(rValue, gValue, bValue);
                }
            }
        }

        private bool IsColorValue(int value)
        {
            return 0 <= value && value <= 255;
        }

        private int GetPatchNum()
        {
            return UIDataControl.GetInstance().StepCount * 2 + 1;
        }
    }
}
