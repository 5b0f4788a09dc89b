/*
 * Maps status codes to localized messages from the resources and shows them in an OK-only message
 * box titled with the application name. Each method shows a box only for the states it handles and
 * returns false on every path, whether or not a message was shown.
 */
using ColorToneMatchingAssistant.Properties;

namespace ColorToneMatchingAssistant
{
    class MessageString
    {
        /// <summary>
        /// Status codes: 1 and 2 are handled by GetSystemError(int), 3 by GetSystemError(int,
        /// string) and 4 by GetPrinting; any other value passes without a message.
        /// </summary>
        public const int STATE_DRIVER_NOT_FOUND = 1;
        public const int STATE_EPDI_DLL_NOT_FOUND = 2;
        public const int STATE_EXCEPTION_ERROR = 3;
        public const int STATE_PRINTING = 4;

        #region MSG_?_??_??
        /// <summary>
        /// Each property reads its resource on every access, so the text follows the resource
        /// culture in effect when it is shown.
        /// </summary>
        public static string STR_DRIVER_NOT_FOUND { get { return global::ColorToneMatchingAssistant.Properties.Resources.MSG_2_10_00; } }
        public static string STR_EPDI_DLL_NOT_FOUND { get { return global::ColorToneMatchingAssistant.Properties.Resources.MSG_2_20_00; } }
        public static string STR_PRINTING { get { return global::ColorToneMatchingAssistant.Properties.Resources.MSG_2_30_00; } }
        public static string STR_TITLE_NAME { get { return global::ColorToneMatchingAssistant.Properties.Resources.MSG_2_00_00; } }
        #endregion MSG_?_??_??

        /// <summary>
        /// システムで発行されるエラーに対するメッセージ
        /// </summary>
        /// <param name="state">ステータス</param>
        public static bool GetSystemError(int state)
        {
            bool ret = true;
            string msg = "";
            switch (state)
            {
                case STATE_DRIVER_NOT_FOUND:
                    msg = STR_DRIVER_NOT_FOUND;
                    ret = false;
                    break;
                case STATE_EPDI_DLL_NOT_FOUND:
                    msg = STR_EPDI_DLL_NOT_FOUND;
                    ret = false;
                    break;
                default:
                    msg = "";
                    ret = false;
                    break;
            }
            // An empty message means the state was not handled, so no box is shown.
            if (msg.Length > 0)
            {
                // Show is modal and returns only after the user presses OK.
                System.Windows.Forms.MessageBox.Show(msg, STR_TITLE_NAME, System.Windows.Forms.MessageBoxButtons.OK);
            }

            return ret;
        }

        /// <summary>
        /// システムで発行されるエラーに対するメッセージ
        /// </summary>
        /// <param name="state">ステータス</param>
        public static bool GetSystemError(int state, string ex)
        {
            bool ret = true;
            string msg = "";

            switch (state)
            {
                case STATE_EXCEPTION_ERROR:
                    // The caller's text is shown as it is; it must not be null, since its Length
                    // is read below.
                    msg = ex;
                    ret = false;
                    break;
                default:
                    msg = "";
                    ret = false;
                    break;
            }
            if (msg.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(msg, STR_TITLE_NAME, System.Windows.Forms.MessageBoxButtons.OK);
            }

            return ret;
        }

        /// <summary>
        /// 印刷中
        /// </summary>
        /// <param name="state">ステータス</param>
        public static bool GetPrinting(int state)
        {
            bool ret = true;
            string msg = "";

            switch (state)
            {
                case STATE_PRINTING:
                    msg = STR_PRINTING;
                    ret = false;
                    break;
                default:
                    msg = "";
                    ret = false;
                    break;
            }
            if (msg.Length > 0)
            {
                System.Windows.Forms.MessageBox.Show(msg, STR_TITLE_NAME, System.Windows.Forms.MessageBoxButtons.OK);
            }

            return ret;
        }
    }
}
