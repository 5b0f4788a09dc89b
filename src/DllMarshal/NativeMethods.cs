using System;
using System.Runtime.InteropServices;

namespace ColorToneMatchingAssistant.DllMarshal
{
    /// <summary>
    /// Every P/Invoke of the program: kernel32, the print spooler and the printer driver's
    /// manager DLL (EPDM.dll), with the packets they pass.
    /// </summary>
    internal static class NativeMethods
    {
        /// <summary>
        /// EnumPrinters: local printers
        /// </summary>
        public const int PRINTER_ENUM_LOCAL = 0x00000002;

        /// <summary>
        /// EnumPrinters: printer connections
        /// </summary>
        public const int PRINTER_ENUM_CONNECTIONS = 0x00000004;

        [DllImport("kernel32.dll")]
        internal static extern uint GetSystemDefaultLCID();

        [DllImport("winspool.drv", CharSet = CharSet.Unicode, SetLastError = true)]
        [return: MarshalAs(UnmanagedType.Bool)]
        internal static extern bool EnumPrintersW(int flags, string name, int level, IntPtr pPrinterEnum, int cbBuf, out int pcbNeeded, out int pcReturned);

        [DllImport("EPDM.dll", CharSet = CharSet.Unicode)]
        internal static extern int EPDM_OpenW(string devName, string portName);

        [DllImport("EPDM.dll")]
        internal static extern int EPDM_Close();

        [DllImport("EPDM.dll")]
        internal static extern int EPDM_GetCommandLevel(int command, out int level);

        [DllImport("EPDM.dll", CharSet = CharSet.Unicode)]
        internal static extern int EPDM_GetDataW(int command, int level, int openType, ref MEDIALAYOUTPACKET packet, int size);

        [DllImport("EPDM.dll", CharSet = CharSet.Unicode)]
        internal static extern int EPDM_GetDataW(int command, int level, int openType, ref USERSTRINGPACKET packet, int size);

        /// <summary>
        /// Printer information at EnumPrinters level 2
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct PRINTER_INFO_2
        {
            public string pServerName;
            public string pPrinterName;
            public string pShareName;
            public string pPortName;
            public string pDriverName;
            public string pComment;
            public string pLocation;
            public IntPtr pDevMode;
            public string pSepFile;
            public string pPrintProcessor;
            public string pDatatype;
            public string pParameters;
            public IntPtr pSecurityDescriptor;
            public uint Attributes;
            public uint Priority;
            public uint DefaultPriority;
            public uint StartTime;
            public uint UntilTime;
            public uint Status;
            public uint cJobs;
            public uint AveragePPM;
        }

        /// <summary>
        /// EPDM_CMD_MEDIALAYOUTW packet: label size in 0.1 mm, MediaType id and PrintQualityID
        /// (PrintQualityID_v4 at level 4) id.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        internal struct MEDIALAYOUTPACKET
        {
            public short LabelWid;
            public short LabelHig;
            public int MediaType;
            public int PrintQuality;
        }

        /// <summary>
        /// EPDM_CMD_STRINGW packet: the name of the id in value comes back in media.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        internal struct USERSTRINGPACKET
        {
            public int id;
            public int value;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 64)]
            public string media;
        }
    }
}
