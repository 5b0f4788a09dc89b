/*
 * The tests open the main window through FormTestHelper.ShowMainForm for a named CUPS queue and
 * model, then read the window's private controls by field name to check what Load filled in. Where
 * Load may show a message box, a MessageBoxAnswerer wraps the form and collects each shown message
 * as two resource texts joined by a bar. Each test closes the form itself before the using blocks
 * dispose it.
 */
using System.Windows.Forms;
using ColorToneMatchingAssistant.Properties;
using Xunit;

namespace ColorToneMatchingAssistant.Tests
{
    /// <summary>
    /// The main window's Load reads the printer's settings through EPDMControl from the stand-in
    /// printers of stubs/printers.txt.
    /// </summary>
    public class PrinterSettingsTests
    {
        /// <summary>
        /// Each row gives a queue, its model, the expected label width and height in mm, the media
        /// type name and the quality text; a null quality marks a model without a quality box.
        /// </summary>
        [Theory]
        [InlineData("StandIn-LX100", "Stand-in LX-100", 108.0, 152.4, "Plain media label", "EPDM_QUALITY_360X360")]
        [InlineData("StandIn-TMC75", "Stand-in TM-C7500", 80.0, 100.0, "Fine media label", "EPDM_QUALITY_720X360")]
        [InlineData("StandIn-CWC40", "Stand-in CW-C4000", 104.0, 150.0, "Glossy label", "EPDM_QUALITY_NORMAL")]
        [InlineData("StandIn-CWC80", "Stand-in CW-C8000", 108.0, 152.4, "Synthetic media label", null)]
        public void LoadShowsThePrinterSettingsOfEachLevel(string devName, string model, double width, double height, string mediaType, string quality)
        {
            // The answerer is created first, so it is already answering with OK while Load runs
            // and is disposed only after the form.
            using (FormTestHelper.MessageBoxAnswerer answerer = new FormTestHelper.MessageBoxAnswerer(DialogResult.OK))
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm(devName, model))
            {
                // The media type's name comes from the driver's Unicode string command; an id the
                // driver does not know fails the query and shows the DLL message instead.
                Assert.Empty(answerer.Shown);
                NumericUpDown widthBox = FormTestHelper.Field<NumericUpDown>(form, "LabelWidthNumericUpDown");
                NumericUpDown heightBox = FormTestHelper.Field<NumericUpDown>(form, "LabelHeightNumericUpDown");
                TextBox qualityBox = FormTestHelper.Field<TextBox>(form, "PrintQualityTextBox");
                // NumericUpDown.Value is decimal, so the row's doubles are converted before
                // comparing; 152.4 converts to exactly 152.4m.
                Assert.Equal((decimal)width, widthBox.Value);
                Assert.Equal((decimal)height, heightBox.Value);
                // Sizes read from the printer are locked; compare the unknown printer below, whose
                // boxes stay enabled.
                Assert.False(widthBox.Enabled);
                Assert.False(heightBox.Enabled);
                Assert.Equal(mediaType, FormTestHelper.Field<TextBox>(form, "MediaTypeTextBox").Text);
                // The CW-C80 model has no quality box.
                Assert.Equal(quality != null, FormTestHelper.Field<GroupBox>(form, "PrinterInformationGroupBox").Controls.Contains(qualityBox));
                // The quality is also kept on the UIDataControl singleton and is null for the
                // model that has no box.
                Assert.Equal(quality, UIDataControl.GetInstance().PrintQuality);
                form.Close();
            }
        }

        [Fact]
        public void LoadShowsTheResourceTextsAndIcon()
        {
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm("StandIn-LX100", "Stand-in LX-100"))
            {
                // Texts are compared with the resources themselves, so the test holds whatever the
                // resources contain.
                Assert.Equal(Resources.STR_1_00_00, form.Text);
                Assert.NotNull(form.Icon);
                Assert.Equal(Resources.STR_1_10_00, FormTestHelper.Field<GroupBox>(form, "PatchInformationGroupBox").Text);
                Assert.Equal(Resources.STR_1_25_00, FormTestHelper.Field<Label>(form, "PrintQualityLabel").Text);
                Assert.Equal(Resources.STR_1_40_00, FormTestHelper.Field<Button>(form, "PrintButton").Text);
                // 125 patches are 5 labels of the 5 x 5 grid, one B layer per label.
                Assert.Equal("125", FormTestHelper.Field<TextBox>(form, "PatchCountTextBox").Text);
                Assert.Equal("5", FormTestHelper.Field<TextBox>(form, "LabelCountTextBox").Text);
                form.Close();
            }
        }

        [Fact]
        public void UnknownPrinterShowsTheDllMessageAndLeavesTheSizeEditable()
        {
            using (FormTestHelper.MessageBoxAnswerer answerer = new FormTestHelper.MessageBoxAnswerer(DialogResult.OK))
            using (ColorToneMatchingAssistantForm form = FormTestHelper.ShowMainForm("NoSuchPrinter", "Stand-in LX-100"))
            {
                // Exactly one message is expected: the failed query for the unknown queue.
                Assert.Equal(new[] { Resources.MSG_2_00_00 + "|" + Resources.MSG_2_20_00 }, answerer.Shown);
                NumericUpDown widthBox = FormTestHelper.Field<NumericUpDown>(form, "LabelWidthNumericUpDown");
                Assert.True(widthBox.Enabled);
                // The size still reads 108 x 152.4 although the query failed.
                Assert.Equal(108.0m, widthBox.Value);
                Assert.Equal(152.4m, FormTestHelper.Field<NumericUpDown>(form, "LabelHeightNumericUpDown").Value);
                form.Close();
            }
        }
    }
}
