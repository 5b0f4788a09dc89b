namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// プリンター情報を保持
    /// </summary>
    public class PRINTER_INFO
    {
        /// <summary>
        /// デバイス名
        /// </summary>
        public string devName;

        /// <summary>
        /// ポート名
        /// </summary>
        public string portName;

        /// <summary>
        /// モデル名
        /// </summary>
        public string modelName;
    }
}
