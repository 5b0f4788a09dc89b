/*
 * The tests run the start-up path without Application.Run. StartContext stores a fresh
 * ApplicationContext in Program's private static field, attaches Program.SelectPrinterForm_Closed
 * to the select form's Closed event and makes that form the context's MainForm, all before showing
 * it. A test then picks a queue and clicks OK or Cancel, and reads the context's MainForm to see
 * which window the handler left in charge.
 */
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ColorToneMatchingAssistant.Tests
{
    /// <summary>
    /// The start: SelectPrinterForm lists the CUPS queues through the spooler call, and Program's
    /// handler opens the main window for the chosen one.
    /// </summary>
    public class StartTests
    {
        private static ApplicationContext StartContext(SelectPrinterForm select)
        {
            ApplicationContext context = new ApplicationContext();
            // The field is static, so SetValue takes a null target; if the field were renamed,
            // GetField would return null and this line would throw.
            typeof(Program).GetField("_mainApplicationContext", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, context);
            select.Closed += Program.SelectPrinterForm_Closed;
            context.MainForm = select;
            select.Show();
            // Lets the messages queued by Show be handled before the tests read the form's list.
            Application.DoEvents();
            return context;
        }

        [Fact]
        public void OkOnAStandInPrinterOpensTheMainWindowForIt()
        {
            using (SelectPrinterForm select = new SelectPrinterForm())
            {
                ApplicationContext context = StartContext(select);
                // FindIndex gives -1 when the queue is absent, which the next assertion rejects.
                int index = select.PrinterInfoList.FindIndex(info => info.devName == "StandIn-CWC80");
                Assert.True(index >= 0);
                Assert.Equal("socket://127.0.0.1:9100", select.PrinterInfoList[index].portName);
                Assert.Equal("Stand-in CW-C8000", select.PrinterInfoList[index].modelName);
                ComboBox printers = FormTestHelper.Field<ComboBox>(select, "PrinterComboBox");
                // The combo box holds one item per list entry and starts on the first.
                Assert.Equal(select.PrinterInfoList.Count, printers.Items.Count);
                Assert.Equal(0, printers.SelectedIndex);

                printers.SelectedIndex = index;
                FormTestHelper.Field<Button>(select, "OKButton").PerformClick();

                // After OK, the context's MainForm has been replaced by the main window.
                ColorToneMatchingAssistantForm main = Assert.IsType<ColorToneMatchingAssistantForm>(context.MainForm);
                Assert.Equal(Properties.Resources.STR_1_00_00, main.Text);
                Assert.Equal("Synthetic media label", FormTestHelper.Field<TextBox>(main, "MediaTypeTextBox").Text);
                Assert.False(FormTestHelper.Field<GroupBox>(main, "PrinterInformationGroupBox").Controls.Contains(
                    FormTestHelper.Field<TextBox>(main, "PrintQualityTextBox")));
                // The main window is outside any using block, so it is closed and disposed here.
                main.Close();
                main.Dispose();
            }
        }

        [Fact]
        public void CancelOpensNoMainWindow()
        {
            using (SelectPrinterForm select = new SelectPrinterForm())
            {
                ApplicationContext context = StartContext(select);
                FormTestHelper.Field<Button>(select, "CancelSelectButton").PerformClick();

                // Cancel leaves the select form as MainForm, so no main window was opened.
                Assert.False(select.IsShowForm);
                Assert.Same(select, context.MainForm);
            }
        }
    }
}
