/*
 * Chooses French or English for the UI thread from the system locale, runs a printer selection
 * form as the main form of an application context and, when it closes with a choice, opens the
 * main window for the chosen printer on the same message loop. Any exception during startup or
 * that hand-over shows its message and ends the process.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace ColorToneMatchingAssistant
{
    internal static class Program
    {
        private static ApplicationContext _mainApplicationContext = null;
        [STAThread]
        private static void Main()
        {
            // The low byte of the system LCID is compared with 0x0C, the Windows primary language
            // ID for French; every other language gets English for both formatting and resources.
            if ((DllMarshal.NativeMethods.GetSystemDefaultLCID() & 0xFF) == 0x0C)
            {
                CultureInfo french = new CultureInfo("fr");
                Thread.CurrentThread.CurrentCulture = french;
                Thread.CurrentThread.CurrentUICulture = french;
            }
            else
            {
                CultureInfo english = new CultureInfo("en");
                Thread.CurrentThread.CurrentCulture = english;
                Thread.CurrentThread.CurrentUICulture = english;
            }

            try
            {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                _mainApplicationContext = new ApplicationContext();
                // The selection form is disposed only after Application.Run returns, so the Closed
                // handler can still read its properties.
                using (var selectPrinterForm = new SelectPrinterForm())
                {
                    selectPrinterForm.Closed += SelectPrinterForm_Closed;
                    _mainApplicationContext.MainForm = selectPrinterForm;
                    // メッセージループ開始
                    Application.Run(_mainApplicationContext);
                }
            }
            catch (Exception ex)
            {
                // アプリケーション終了
                MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
                System.Environment.Exit(0);
            }
        }

        public static void SelectPrinterForm_Closed(object sender, EventArgs e)
        {
            try
            {
                SelectPrinterForm sf = (SelectPrinterForm)_mainApplicationContext.MainForm;

                // SelectPrinterFormが読み出し可能か
                if (sf.IsShowForm)
                {
                    // PrinterInfoからテスト印刷画面に合わせて入力する
                    int selectIndex = sf.PrinterInfoIndex;
                    List<PRINTER_INFO> printerinfoList = sf.PrinterInfoList;

                    // An out-of-range PrinterInfoIndex throws here and is caught below, ending the
                    // process.
                    ColorToneMatchingAssistantForm ctma =
                        new ColorToneMatchingAssistantForm(
                                printerinfoList[selectIndex].devName,
                                printerinfoList[selectIndex].portName,
                                printerinfoList[selectIndex].modelName);
                    // Assigning the new form inside the Closed handler moves the context onto it,
                    // so the message loop keeps running; when IsShowForm is false nothing is
                    // assigned and the loop ends with the selection form.
                    _mainApplicationContext.MainForm = ctma;
                    ctma.Show();
                }
            }
            catch (Exception ex)
            {
                // アプリケーション終了
                MessageString.GetSystemError(MessageString.STATE_EXCEPTION_ERROR, ex.Message);
                System.Environment.Exit(0);
            }
        }
    }
}
