using System;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// A call of the printer driver's manager DLL that did not return EPDM_ERR_NORMAL.
    /// </summary>
    public class EPDMException : Exception
    {
        public EPDMException(EPDMErrorCode errorCode)
            : base(errorCode.ToString())
        {
        }
    }
}
