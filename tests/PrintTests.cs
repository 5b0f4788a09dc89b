using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace ColorToneMatchingAssistant.Tests
{
    /// <summary>
    /// The Print button's path: PrintSettings, PrintTaskFunc and PrintControl, through the CUPS
    /// queue of a stand-in printer to the stand-in printer's jobs folder.
    /// </summary>
    public class PrintTests
    {
        private static readonly string JobsFolder = Environment.GetEnvironmentVariable("PRINTER_JOBS");

        /// <summary>
        /// Clicks Print with R = G = B = 100, waits until the button has been greyed and is back,
        /// and returns the job that reaches the stand-in printer.
        /// </summary>
        private static string PrintJob(ColorToneMatchingAssistantForm form)
        {
            FormTestHelper.Field<NumericUpDown>(form, "RNumericUpDown").Value = 100;
            FormTestHelper.Field<NumericUpDown>(form, "GNumericUpDown").Value = 100;
            FormTestHelper.Field<NumericUpDown>(form, "BNumericUpDown").Value = 100;
            string[] before = Directory.GetFiles(JobsFolder, "*.ps");
            Button print = FormTestHelper.Field<Button>(form, "PrintButton");
            bool disabled = false;
            print.EnabledChanged += (sender, e) => disabled |= !print.Enabled;

            print.PerformClick();

            Assert.True(FormTestHelper.PumpUntil(() => disabled && print.Enabled, 60000));
            string job = null;
            Assert.True(FormTestHelper.PumpUntil(() => (job = Directory.GetFiles(JobsFolder, "*.ps").Except(before).FirstOrDefault()) != null, 60000));
            return job;
        }

        /// <summary>
        /// Renders one page of a job with ghostscript at 20 dpi.
        /// </summary>
        private static Bitmap RenderPage(string job, int page)
        {
            string png = Path.Combine(Path.GetTempPath(), "ctma-test-page.png");
            using (Process gs = Process.Start(new ProcessStartInfo("gs",
                string.Format("-q -dNOPAUSE -dBATCH -sDEVICE=png16m -r20 -dFirstPage={0} -dLastPage={0} -sOutputFile={1} {2}", page, png, job))
                { UseShellExecute = false }))
            {
                gs.WaitForExit();
            }
            using (Bitmap file = new Bitmap(png))
            {
                return new Bitmap(file);
            }
        }

        /// <summary>
        /// The mean height, as a share of the page, of the pixels near the colour of a patch.
        /// </summary>
        private static double PatchHeight(Bitmap page, Color patch)
        {
            int count = 0;
            double sum = 0;
            for (int y = 0; y < page.Height; y++)
            {
                for (int x = 0; x < page.Width; x++)
                {
                    Color c = page.GetPixel(x, y);
                    if (Math.Abs(c.R - patch.R) < 8 && Math.Abs(c.G - patch.G) < 8 && Math.Abs(c.B - patch.B) < 8)
                    {
                        count++;
                        sum += (double)y / page.Height;
                    }
                }
            }
            Assert.True(count > 0, "no patch of the colour " + patch);
            return sum / count;
        }

        [Fact]
        public void PrintSendsOneJobOfLabelCountPagesTurnedByPrintControl()
        {
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm("StandIn-LX100", "Stand-in LX-100"))
            {
                string job = PrintJob(form);

                string postScript = File.ReadAllText(job);
                Assert.Equal(UIDataControl.GetInstance().LabelCount, Regex.Matches(postScript, "^%%Page: ", RegexOptions.Multiline).Count);
                // The first label holds the layer B:80; turned by 180 degrees it lies low on the page.
                using (Bitmap page = RenderPage(job, 1))
                {
                    Assert.True(PatchHeight(page, Color.FromArgb(100, 120, 80)) > 0.5);
                }
                form.Close();
            }
        }

        [Theory]
        [InlineData("StandIn-CWC40", "Stand-in CW-C4000", false)]
        [InlineData("StandIn-TMC75", "Stand-in TM-C7500", true)]
        public void ModelsThatPrintControlDoesNotTurnAreTurnedOnlyByPrintDialog(string devName, string model, bool turned)
        {
            using (FormTestHelper.MessageBoxAnswerer answerer = new FormTestHelper.MessageBoxAnswerer(DialogResult.OK))
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm(devName, model))
            {
                string job = PrintJob(form);

                // Page 1 holds patches of the layer B:80 and page 2 of B:90; both are turned alike.
                for (int pageNumber = 1; pageNumber <= 2; pageNumber++)
                {
                    using (Bitmap page = RenderPage(job, pageNumber))
                    {
                        Assert.Equal(turned, PatchHeight(page, Color.FromArgb(100, 120, 70 + 10 * pageNumber)) > 0.5);
                    }
                }
                form.Close();
            }
        }

        [Fact]
        public void CancelOnTheMinimumSizeQuestionPrintsNothing()
        {
            using (FormTestHelper.MessageBoxAnswerer answerer = new FormTestHelper.MessageBoxAnswerer(DialogResult.Cancel))
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm("StandIn-TMC75", "Stand-in TM-C7500"))
            {
                // An 80 x 100 mm label is narrower than the 5 x 5 grid's 100 mm.
                FormTestHelper.Field<Button>(form, "PrintButton").PerformClick();
                FormTestHelper.PumpUntil(() => answerer.Shown.Count > 0, 5000);

                Assert.Equal(new[] { Properties.Resources.MSG_1_00_00 + "|" + Properties.Resources.MSG_1_01_00 }, answerer.Shown);
                Assert.Null(FormTestHelper.Field<object>(form, "_pd"));
                form.Close();
            }
        }
    }
}
