/*
 * Prints a grid of cells held by the CellControl singleton through a PrintDocument, one label page
 * per PrintPage event. The constructor hooks PD_PrintPage and copies the grid size and printable
 * area; DoPrinting then calls Print, and each event increments the page counter, draws the cells
 * whose page index matches it into an off-screen bitmap, adds the page label and cut line, and
 * sets HasMorePages. A failure inside the event is stored and rethrown by DoPrinting. PrintCancel
 * stops the job at the end of the current page and blocks until Finished is called.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Threading;
using ColorToneMatchingAssistant.Properties;
namespace ColorToneMatchingAssistant
{
    internal class PrintControl
    {
        /// <summary>
        /// Each PrintControl adds its own PrintPage handler to this document in the constructor.
        /// </summary>
        private PrintDocument _pdPrint;
        /// <summary>
        /// One-based number of the page being drawn; zero before the first PrintPage event,
        /// incremented at the start of each page by PD_PrintPage_DrawPatch and compared by every
        /// later drawing step of that page.
        /// </summary>
        private int _pageNumber;
        /// <summary>
        /// Scratch value for the page index of one cell inside a loop; it carries nothing from one
        /// call to the next.
        /// </summary>
        private int _tmpPageNum;
        /// <summary>
        /// Page count after which PD_PrintPage_Close stops asking for more pages.
        /// </summary>
        private int _totalPrintPage;
        private int _cellNumX;
        private int _cellNumY;
        /// <summary>
        /// Last valid column and row indices; cellInfo[0, _maxY] and cellInfo[_maxX, _maxY] supply
        /// the pages-per-strip count in the page formulas.
        /// </summary>
        private int _maxX;
        private int _maxY;
        /// <summary>
        /// Printable width and height, used directly as millimetres for the cut line and page label
        /// and multiplied by mm2pixel in the position helpers.
        /// </summary>
        private int _printableAreaX;
        private int _printableAreaY;
        /// <summary>
        /// Set together with _exception by the PrintPage handler when drawing throws, and checked
        /// by DoPrinting after Print returns.
        /// </summary>
        private bool _exceptionFlag;
        private Exception _exception;

        private CellControl _cellControl;

        /// <summary>
        /// When true, each finished page bitmap is turned 180 degrees before it reaches the
        /// printer; the constructor always overwrites this default.
        /// </summary>
        private bool _is180Rotate = true;
        /// <summary>
        /// Read only at the end of a page, so a cancel takes effect after the page in progress is
        /// finished.
        /// </summary>
        private bool _isPrintCancel;

        /// <summary>
        /// Static, so every PrintControl shares it and each constructor replaces it with a new one
        /// of count 0 and maximum 1: PrintCancel's Wait blocks until Finished releases it, and a
        /// second Release with no Wait in between throws SemaphoreFullException.
        /// </summary>
        static private SemaphoreSlim _printingSem;

        public PrintControl(int totalPrintPage, PrintDocument pd, bool is180Rotate)
        {
            _pdPrint = pd;
            _is180Rotate = is180Rotate;
            _printingSem = new SemaphoreSlim(0, 1);
            _pdPrint.PrintPage += new PrintPageEventHandler(PD_PrintPage);
            _totalPrintPage = totalPrintPage;

            // The grid size and printable area are copied once here, so the loop bounds stay fixed
            // for this job, while the cell array itself is fetched again on every page.
            _cellControl = CellControl.GetInstance();
            _cellNumX = _cellControl.CellNumX;
            _cellNumY = _cellControl.CellNumY;
            _maxX = _cellControl.CellNumX - 1;
            _maxY = _cellControl.CellNumY - 1;
            _printableAreaX = _cellControl.PrintableAreaX;
            _printableAreaY = _cellControl.PrintableAreaY;
        }
        /// <summary>
        /// 印刷
        /// </summary>
        public void DoPrinting()
        {
            // Print raises PrintPage for every page before it returns, so the flag covers the
            // whole job. The exception that stopped it in PD_PrintPage reaches the caller as the
            // cause of this one.
            _pdPrint.Print();
            if (_exceptionFlag)
            {
                throw new Exception(_exception.Message, _exception);
            }
        }

        /// <summary>
        /// 印刷キャンセル
        /// </summary>
        public void PrintCancel()
        {
            // The flag is read at the end of the page being drawn; Wait then blocks the calling
            // thread until Finished is called.
            _isPrintCancel = true;
            _printingSem.Wait();
        }

        /// <summary>
        /// ページを印字
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">印刷設定</param>
        private void PD_PrintPage(Object sender, PrintPageEventArgs e)
        {
            Bitmap bm = null;
            Graphics graphics = null;
            try
            {
                // PrintPageEventArgsがnullなら抜ける
                if (e == null)
                {
                    // Returns before anything is drawn or counted, so the page counter does not
                    // advance.
                    return;
                }

                UIDataControl uiDataControl = UIDataControl.GetInstance();
                // The label size in millimetres becomes device pixels: divide by 25.4 for inches,
                // multiply by the DPI, truncate. An 80 mm width at 300 dpi gives 80 / 25.4 * 300 =
                // 944.88, so 944 pixels.
                int w = (int)(uiDataControl.LabelWidthMili / 25.4 * e.Graphics.DpiX);
                int h = (int)(uiDataControl.LabelHeightMili / 25.4 * e.Graphics.DpiY);
                // The page is drawn off screen so the whole page can be rotated as one image
                // before it goes to the printer. The bitmap is 32bpp ARGB at the printer's
                // resolution, a format that RotateFlip handles.
                bm = new Bitmap(w, h);
                // Giving the bitmap the printer's DPI makes Point fonts and Millimeter page units
                // inside it come out at the printer's scale, and lets DrawImage(bm, 0, 0) place it
                // at its physical size.
                bm.SetResolution(e.Graphics.DpiX, e.Graphics.DpiY);
                graphics = Graphics.FromImage(bm);

                // The order matters: DrawPatch increments _pageNumber, which the page count, cut
                // line and Close steps then compare against, and it draws in the bitmap's default
                // unit before DrawPageCount switches the graphics to millimetres.
                PD_PrintPage_DrawPatch(e, graphics);
                PD_PrintPage_DrawPageCount(e, graphics);
                PD_PrintPage_DrawCutLine(e, graphics);
                PD_PrintPage_Close(e, graphics);

                if (_is180Rotate)
                {
                    // Rotating after every drawing step turns the whole page, page label and cut
                    // line included.
                    bm.RotateFlip(System.Drawing.RotateFlipType.Rotate180FlipNone);
                }
                e.Graphics.DrawImage(bm, 0, 0);
            }
            catch (Exception ex)
            {
                // Cancel aborts the job so that Print returns and DoPrinting can rethrow the
                // stored exception; only the latest exception is kept.
                e.HasMorePages = false;
                e.Cancel = true;
                _exceptionFlag = true;
                _exception = ex;
            }
            finally
            {
                // Disposing in finally frees the graphics and bitmap whether drawing succeeded or
                // threw.
                if (graphics != null)
                {
                    graphics.Dispose();
                }
                if (bm != null)
                {
                    bm.Dispose();
                }
            }
        }

        /// <summary>
        /// パッチを描画
        /// </summary>
        /// <param name="e">印刷設定</param>
        /// <param name="graphics">描くメモ帳</param>
        private void PD_PrintPage_DrawPatch(PrintPageEventArgs e, Graphics graphics)
        {
            Cell[,] cellInfo = _cellControl.GetCellInfo();
            // Passed to the position helpers as the layout width for MeasureString, so text is
            // measured against this width and not the cell's own width.
            int labelWidth = 230;

            _pageNumber++;
            for (int i = 0; i < _cellNumX; i++)
            {
                for (int j = 0; j < _cellNumY; j++)
                {
                    // A cell's page index is stripPages * (PageNumX - 1) + PageNumY, with
                    // stripPages read from the bottom cell of column 0. If that cell's PageNumY is
                    // 3, a cell with PageNumX 2 and PageNumY 1 lands on page 3 * 1 + 1 = 4; pages
                    // run through all Y pages of one X strip before the next strip.
                    _tmpPageNum = cellInfo[0, _maxY].PageNumY * (cellInfo[i, j].PageNumX - 1) + cellInfo[i, j].PageNumY;
                    if (_pageNumber == _tmpPageNum)
                    {
                        Cell cell = cellInfo[i, j];
                        DrawPatch(graphics, cell);
                        DrawString(graphics, cell, labelWidth);
                        DrawLine(graphics, cell, _printableAreaX);
                    }
                }
            }
        }

        /// <summary>
        /// ページ数の描画
        /// </summary>
        /// <param name="e">印刷設定</param>
        /// <param name="graphics">描くメモ帳</param>
        private void PD_PrintPage_DrawPageCount(PrintPageEventArgs e, Graphics graphics)
        {
            Cell[,] cellInfo = _cellControl.GetCellInfo();
            // From here on the shared graphics works in millimetres, which DrawCutLine also relies
            // on.
            graphics.PageUnit = GraphicsUnit.Millimeter;
            using (Font font = new Font("Arial", 8, GraphicsUnit.Point))
            {
                for (int i = 0; i < _cellNumX; i++)
                {
                    for (int j = 0; j < _cellNumY; j++)
                    {
                        _tmpPageNum = cellInfo[0, _maxY].PageNumY * (cellInfo[i, j].PageNumX - 1) + cellInfo[i, j].PageNumY;
                        if (_pageNumber == _tmpPageNum)
                        {
                            string str = string.Format("{0}-{1}", cellInfo[i, j].PageNumX, cellInfo[i, j].PageNumY);
                            // The label, such as 2-1, starts at the left edge 2 mm above the
                            // printable height, so with _printableAreaY of 50 it is drawn at y =
                            // 48 mm.
                            graphics.DrawString(
                                str, font, Constants.BRASHBK, 0, _printableAreaY - 2);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// カットラインの描画
        /// </summary>
        /// <param name="e">印刷設定</param>
        /// <param name="graphics">描くメモ帳</param>
        private void PD_PrintPage_DrawCutLine(PrintPageEventArgs e, Graphics graphics)
        {
            Cell[,] cellInfo = _cellControl.GetCellInfo();
            // Pen width 1 is in the graphics' world unit, here millimetres.
            using (Pen cutLinePen = new Pen(Constants.BLUE, 1))
            {
                graphics.PageUnit = GraphicsUnit.Millimeter;
                cutLinePen.DashStyle = System.Drawing.Drawing2D.DashStyle.Dash;
                for (int i = 0; i < _cellNumX; i++)
                {
                    // The dashed top-edge line appears on the first page of each X strip after the
                    // first: with a last-cell PageNumY of 3, a column whose PageNumX is 1 matches
                    // page 1 * 3 + 1 = 4. Columns sharing a PageNumX draw the same line again.
                    if (_pageNumber == (cellInfo[i, 0].PageNumX * cellInfo[_maxX, _maxY].PageNumY + 1))
                    {
                        graphics.DrawLine(cutLinePen, 0, 0, _printableAreaX, 0);
                    }
                }
            }
        }

        /// <summary>
        /// ページ印字終了
        /// </summary>
        /// <param name="e">印刷設定</param>
        /// <param name="graphics">描くメモ帳</param>
        private void PD_PrintPage_Close(PrintPageEventArgs e, Graphics graphics)
        {
            // Cancel is checked first, so it ends the job even when pages remain.
            if (_isPrintCancel)
            {
                e.HasMorePages = false;
                return;
            }
            // With _totalPrintPage 4, pages 1 to 3 ask for another page and page 4 ends the job; a
            // total of zero or less still prints one page.
            if (_pageNumber < _totalPrintPage)
            {
                e.HasMorePages = true;
                return;
            }
            e.HasMorePages = false;
        }

        /// <summary>
        /// パッチ描画
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="c">セルの情報</param>
        private void DrawPatch(Graphics g, Cell c)
        {
            const double mm2pixel = 3.937f;           // 1mm           = 3.937ピクセル
            double x_pixel = c.X * mm2pixel;          // 矩形の始点x   = 指定されたmm * 上記
            double y_pixel = c.Y * mm2pixel;          // 矩形の始点y   = 指定されたmm * 上記
            double width_pixel = c.W * mm2pixel;      // 矩形の幅      = 指定されたmm * 上記
            double height_pixel = c.H * mm2pixel;     // 矩形の高さ    = 指定されたmm * 上記
            double height_rect = c.DrawRectH * mm2pixel;  // 上の矩形の高さ= 指定されたmm * 上記

            int str_x = 0;                      // 文字列の幅

            using (Font font = new Font(c.TextFont, c.TextFontSize, GraphicsUnit.Point))
            {
                using (Pen fPen = new Pen(c.FrameColor))
                {
                    using (Pen vPen = new Pen(c.TextFrameColor))
                    {
                        using (StringFormat sf = new StringFormat())
                        {
                            using (SolidBrush bgBrush = new SolidBrush(c.BgColor))
                            {
                                fPen.Width = vPen.Width = 1f;
                                // The patch rectangle takes DrawRectH as its height; the rest of
                                // the cell height, H minus DrawRectH, is left for the text frame
                                // below it.
                                Rectangle rectangle
                                    = new Rectangle((int)x_pixel, (int)y_pixel, (int)width_pixel, (int)height_rect);
                                // The fill comes before the frame, so that it paints over no part
                                // of it. Color.Empty means no background fill.
                                if (c.BgColor != Color.Empty)
                                {
                                    g.FillRectangle(bgBrush, rectangle);
                                }
                                if (c.IsFrame)
                                {
                                    g.DrawRectangle(fPen, rectangle);
                                }
                                if (c.IsTextFrame)
                                {
                                    SizeF size = g.MeasureString(c.Text, font, rectangle.Width, sf);
                                    // The text frame is as wide as the measured text and centred
                                    // under the patch: a 100-unit patch with 40-unit text starts
                                    // the frame 30 units in from the patch's left edge.
                                    str_x = (int)((rectangle.Width - size.Width) / 2 + rectangle.Left);

                                    Rectangle textFrame = new Rectangle(
                                        str_x, (int)(y_pixel + height_rect), (int)size.Width, (int)(height_pixel - height_rect));
                                    g.DrawRectangle(vPen, textFrame);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// 文字列を印字
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="c">セルの情報</param>
        /// <param name="labelWidth">ラベルの幅</param>
        private void DrawString(Graphics g, Cell c, int labelWidth)
        {
            const double mm2pixel = 3.937f;         // 1mm           = 3.937ピクセル
            double x = c.X * mm2pixel;          // 始点x         = 指定されたmm * 上記
            double y = c.Y * mm2pixel;          // 始点y         = 指定されたmm * 上記
            double width = c.W * mm2pixel;      // 幅            = 指定されたmm * 上記
            double height = c.H * mm2pixel;     // 高さ          = 指定されたmm * 上記

            using (Font font = new System.Drawing.Font(c.TextFont, c.TextFontSize, GraphicsUnit.Point))
            {
                using (Brush brush = new SolidBrush(c.TextColor))
                {
                    using (StringFormat sf = new StringFormat())
                    {
                        Rectangle rectangle = new Rectangle((int)x, (int)y, (int)width, (int)height);
                        // TITLELAYOUT text goes at the bitmap origin, PATCHLAYOUT text is centred
                        // along the cell's bottom edge, MAGENTALAYOUT text is drawn vertically and
                        // centred, and CYANLAYOUT and every other type is centred.
                        switch (c.Type)
                        {
                            case CellType.TITLELAYOUT:
                                g.DrawString(c.Text, font, brush, 0, 0);
                                break;
                            case CellType.PATCHLAYOUT:
                                g.DrawString(c.Text, font, brush, GetBottomPosition(g, c.Text, font, rectangle, labelWidth));
                                break;
                            case CellType.MAGENTALAYOUT:
                                // GetVerticalCenterPosition sets the same vertical flag, so the
                                // measured size matches the text as drawn.
                                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                                g.DrawString(c.Text, font, brush, GetVerticalCenterPosition(g, c.Text, font, rectangle, labelWidth), sf);
                                break;
                            case CellType.CYANLAYOUT:
                            default:
                                g.DrawString(c.Text, font, brush, GetCenterPosition(g, c.Text, font, rectangle, labelWidth));
                                break;
                        }
                    }
                }

            }
        }

        /// <summary>
        /// ラインを印字
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="c">セルの情報</param>
        private void DrawLine(Graphics g, Cell c, int Width)
        {
            const double mm2pixel = 3.937f; // 1mm           = 3.937ピクセル
            double x = c.X * mm2pixel;      // 始点x         = 指定されたmm * 上記
            double y = c.Y * mm2pixel;      // 始点y         = 指定されたmm * 上記
            double width = Width * mm2pixel;  // 幅            = 指定されたmm * 上記

            using (Pen pen = new Pen(Constants.BLACK, 2f))
            {
                // Only LAYERLAYOUT cells draw a line; it runs from the cell's x to the converted
                // printable width as an absolute end point, not x plus a width.
                if (c.Type == CellType.LAYERLAYOUT)
                {
                    // Moving y down by half the 2-unit pen width, that is 1, puts the stroke below
                    // the cell's top edge instead of centred on it.
                    g.DrawLine(pen, (int)x, (int)(y + pen.Width / 2), (int)width, (int)(y + pen.Width / 2));
                }
            }
        }

        /// <summary>
        /// 矩形の中央に文字列を置く位置を算出
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="str">文字列</param>
        /// <param name="f">フォント</param>
        /// <param name="r">矩形</param>
        /// <param name="labelWidth">ラベルの幅</param>
        /// <returns>描画位置</returns>
        private Point GetCenterPosition(Graphics g, string str, Font f, Rectangle r, int labelWidth)
        {
            int x = 0, y = 0;
            const double mm2pixel = 3.9370f;
            int printableAreaWidth = (int)(_printableAreaX * mm2pixel);
            int printableAreaHeight = (int)(_printableAreaY * mm2pixel);
            using (StringFormat sf = new StringFormat())
            {
                // 幅がラベルの幅しかないので，強制的に幅をラベルの幅に合わせる
                SizeF size = g.MeasureString(str, f, labelWidth, sf);
                // The text is first centred in the cell rectangle, then clamped into the printable
                // area; the right and bottom limits apply before the zero limits, so text larger
                // than the area ends up at 0. With a 200-unit area and 250-unit text, x becomes
                // -50 and then 0.
                x = (int)((r.Width - size.Width) / 2 + r.Left);
                y = (int)((r.Height - size.Height) / 2 + r.Top);

                if (x + size.Width > printableAreaWidth)
                {
                    x = printableAreaWidth - (int)size.Width;
                }
                if (x < 0)
                {
                    x = 0;
                }
                if (y + size.Height > printableAreaHeight)
                {
                    y = printableAreaHeight - (int)size.Height;
                }
                if (y < 0)
                {
                    y = 0;
                }
                return new Point(x, y);
            }
        }

        /// <summary>
        /// 矩形の中央に縦書き文字列を置く位置を算出
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="str">文字列</param>
        /// <param name="f">フォント</param>
        /// <param name="r">矩形</param>
        /// <param name="labelWidth">ラベルの幅</param>
        /// <returns>描画位置</returns>
        private Point GetVerticalCenterPosition(Graphics g, string str, Font f, Rectangle r, int labelWidth)
        {
            int x = 0, y = 0;
            const double mm2pixel = 3.9370f;
            int printableAreaWidth = (int)(_printableAreaX * mm2pixel);
            int printableAreaHeight = (int)(_printableAreaY * mm2pixel);
            using (StringFormat sf = new StringFormat())
            {
                // 幅がラベルの幅しかないので，強制的に幅をラベルの幅に合わせる
                sf.FormatFlags = StringFormatFlags.DirectionVertical;
                SizeF size = g.MeasureString(str, f, labelWidth, sf);
                // Same centring and clamping as GetCenterPosition, with the size measured for
                // vertical text.
                x = (int)((r.Width - size.Width) / 2 + r.Left);
                y = (int)((r.Height - size.Height) / 2 + r.Top);
                if (x + size.Width > printableAreaWidth)
                {
                    x = printableAreaWidth - (int)size.Width;
                }
                if (x < 0)
                {
                    x = 0;
                }
                if (y + size.Height > printableAreaHeight)
                {
                    y = printableAreaHeight - (int)size.Height;
                }
                if (y < 0)
                {
                    y = 0;
                }
                return new Point(x, y);
            }
        }

        /// <summary>
        /// 矩形の下端中央に文字列を置く位置を算出
        /// </summary>
        /// <param name="g">メモ帳</param>
        /// <param name="str">文字列</param>
        /// <param name="f">フォント</param>
        /// <param name="r">矩形</param>
        /// <param name="labelWidth">ラベルの幅</param>
        /// <returns>描画位置</returns>
        private Point GetBottomPosition(Graphics g, string str, Font f, Rectangle r, int labelWidth)
        {
            int x = 0, y = 0;
            const double mm2pixel = 3.9370f;
            int printableAreaWidth = (int)(_printableAreaX * mm2pixel);
            int printableAreaHeight = (int)(_printableAreaY * mm2pixel);
            using (StringFormat sf = new StringFormat())
            {
                // 幅がラベルの幅しかないので，強制的に幅をラベルの幅に合わせる
                SizeF size = g.MeasureString(str, f, labelWidth, sf);
                x = (int)((r.Width - size.Width) / 2 + r.Left);
                // y puts the text's bottom on the rectangle's bottom edge, before the same
                // clamping as GetCenterPosition.
                y = (int)((r.Height - size.Height) + r.Top);
                if (x + size.Width > printableAreaWidth)
                {
                    x = printableAreaWidth - (int)size.Width;
                }
                if (x < 0)
                {
                    x = 0;
                }
                if (y + size.Height > printableAreaHeight)
                {
                    y = printableAreaHeight - (int)size.Height;
                }
                if (y < 0)
                {
                    y = 0;
                }
                return new Point(x, y);
            }
        }

        public void Finished()
        {
            // Releases the semaphore PrintCancel waits on; with a maximum count of 1, only one
            // release can be pending at a time.
            _printingSem.Release();
        }
    }
}
