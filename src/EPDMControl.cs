/*
 * Wraps the EPDM.dll calls behind one shared instance. OpenW connects to a printer, Close
 * disconnects, and the getters read its current media layout. Each getter fetches a fresh
 * EPDM_CMD_MEDIALAYOUTW packet at level 1, 3 or 4 with the current-settings open type. It copies
 * the label size, gets the printer's own name for the media type id through a second
 * EPDM_CMD_STRINGW call, and turns the print quality id into an enum name. Every native result
 * goes through CheckResult, so a failing call comes back as EPDMException and never as a partly
 * filled result.
 */
using System.Runtime.InteropServices;
using ColorToneMatchingAssistant.DllMarshal;

namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// Reads the open printer's media settings through the printer driver's manager DLL. Every
    /// call whose result is not EPDM_ERR_NORMAL throws EPDMException.
    /// </summary>
    class EPDMControl
    {
        /// <summary>
        /// Created when the class is first used; all callers share this instance through
        /// GetInstance.
        /// </summary>
        static private EPDMControl _singleton = new EPDMControl();

        /// <summary>
        /// Private, so GetInstance is the only way to reach the instance.
        /// </summary>
        private EPDMControl()
        {
        }

        public static EPDMControl GetInstance()
        {
            return _singleton;
        }

        /// <summary>
        /// プリンタ接続
        /// </summary>
        public void OpenW(string devName, string portName)
        {
            CheckResult(NativeMethods.EPDM_OpenW(devName, portName));
        }

        /// <summary>
        /// プリンタ切断
        /// </summary>
        public void Close()
        {
            CheckResult(NativeMethods.EPDM_Close());
        }

        /// <summary>
        /// The command level of EPDM_CMD_MEDIALAYOUTW that the printer supports.
        /// </summary>
        public int GetMediaLayoutVersion()
        {
            int level;
            // The level arrives through the out parameter and is returned only when the call
            // succeeds.
            CheckResult(NativeMethods.EPDM_GetCommandLevel((int)Command.EPDM_CMD_MEDIALAYOUTW, out level));
            return level;
        }

        public MEDIA_LAYOUT_SIZE GetMediaLayoutSize()
        {
            NativeMethods.MEDIALAYOUTPACKET packet = GetMediaLayoutPacket(CommandLevel.EPDM_LEVEL_1);
            MEDIA_LAYOUT_SIZE size = new MEDIA_LAYOUT_SIZE();
            // Width and height are copied in the packet's 0.1 mm units, so a value of 1080 means
            // 108 mm.
            size.LabelWid = packet.LabelWid;
            size.LabelHig = packet.LabelHig;
            return size;
        }

        public string GetMediaType()
        {
            // Each getter fetches the packet again, so calling GetMediaType and then
            // GetPrintQuality reads the printer twice.
            return GetMediaTypeName(GetMediaLayoutPacket(CommandLevel.EPDM_LEVEL_1).MediaType);
        }

        public string GetPrintQuality()
        {
            // An id that is not a PrintQualityID member still converts, and ToString then gives
            // the number itself.
            return ((PrintQualityID)GetMediaLayoutPacket(CommandLevel.EPDM_LEVEL_1).PrintQuality).ToString();
        }

        public MEDIA_LAYOUT_SIZE_3 GetMediaLayoutSize_3()
        {
            NativeMethods.MEDIALAYOUTPACKET packet = GetMediaLayoutPacket(CommandLevel.EPDM_LEVEL_3);
            MEDIA_LAYOUT_SIZE_3 size = new MEDIA_LAYOUT_SIZE_3();
            size.LabelWid = packet.LabelWid;
            size.LabelHig = packet.LabelHig;
            size.MediaType = GetMediaTypeName(packet.MediaType);
            size.PrintQuality = ((PrintQualityID)packet.PrintQuality).ToString();
            return size;
        }

        public MEDIA_LAYOUT_SIZE_4 GetMediaLayoutSize_4()
        {
            NativeMethods.MEDIALAYOUTPACKET packet = GetMediaLayoutPacket(CommandLevel.EPDM_LEVEL_4);
            MEDIA_LAYOUT_SIZE_4 size = new MEDIA_LAYOUT_SIZE_4();
            size.LabelWid = packet.LabelWid;
            size.LabelHig = packet.LabelHig;
            size.MediaType = GetMediaTypeName(packet.MediaType);
            // Level 4 ids are named from PrintQualityID_v4, not from the enum used at levels 1 and
            // 3.
            size.PrintQuality = ((PrintQualityID_v4)packet.PrintQuality).ToString();
            return size;
        }

        /// <summary>
        /// The current EPDM_CMD_MEDIALAYOUTW packet at the given level.
        /// </summary>
        private NativeMethods.MEDIALAYOUTPACKET GetMediaLayoutPacket(CommandLevel level)
        {
            NativeMethods.MEDIALAYOUTPACKET packet = new NativeMethods.MEDIALAYOUTPACKET();
            // Marshal.SizeOf tells the DLL the packet's size, and the DLL fills the packet in
            // place through ref.
            CheckResult(NativeMethods.EPDM_GetDataW((int)Command.EPDM_CMD_MEDIALAYOUTW, (int)level,
                (int)OpenType.EPDM_OPENTYPE_CUR, ref packet, Marshal.SizeOf(packet)));
            return packet;
        }

        /// <summary>
        /// The printer's name of a MediaType id.
        /// </summary>
        private string GetMediaTypeName(int mediaType)
        {
            NativeMethods.USERSTRINGPACKET packet = new NativeMethods.USERSTRINGPACKET();
            // id selects the kind of name to ask for and value the id to look up. The DLL writes
            // the name into the fixed 64-character media field.
            packet.id = (int)StringID.EPDM_STRING_MEDIATYPE;
            packet.value = mediaType;
            packet.media = "";
            CheckResult(NativeMethods.EPDM_GetDataW((int)Command.EPDM_CMD_STRINGW, (int)CommandLevel.EPDM_LEVEL_1,
                (int)OpenType.EPDM_OPENTYPE_CUR, ref packet, Marshal.SizeOf(packet)));
            return packet.media;
        }

        private void CheckResult(int result)
        {
            // Any result other than EPDM_ERR_NORMAL throws, and the exception's message is the
            // code's enum name.
            if (result != (int)EPDMErrorCode.EPDM_ERR_NORMAL)
            {
                throw new EPDMException((EPDMErrorCode)result);
            }
        }
    }
}
