using System;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// Print settings that the document applies itself, for the models whose pages PrintControl
    /// does not rotate.
    /// </summary>
    static class PrintDialog
    {
        /// <summary>
        /// Turns every page of the document by 180 degrees. The handler is added before
        /// PrintControl subscribes, so it runs before the page is drawn.
        /// </summary>
        /// <param name="owner">owner window</param>
        /// <param name="pd">document to print</param>
        public static void SetRotatePrintSetting(IWin32Window owner, PrintDocument pd)
        {
            pd.PrintPage += new PrintPageEventHandler(PD_RotatePage);
        }

        /// <summary>
        /// Rotates the page's Graphics by 180 degrees about the page's centre. The transform is
        /// reset first, because a page's Graphics can arrive with the previous page's transform.
        /// </summary>
        /// <param name="sender">イベント発生オブジェクト</param>
        /// <param name="e">印刷設定</param>
        private static void PD_RotatePage(Object sender, PrintPageEventArgs e)
        {
            float centerX = e.PageBounds.Width / 2f;
            float centerY = e.PageBounds.Height / 2f;
            e.Graphics.ResetTransform();
            e.Graphics.TranslateTransform(centerX, centerY);
            e.Graphics.RotateTransform(180f);
            e.Graphics.TranslateTransform(-centerX, -centerY);
        }
    }
}
