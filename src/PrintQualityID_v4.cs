namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// 印刷品質（Network/USBのみ）で使用する
    /// </summary>
    public enum PrintQualityID_v4
    {
        /// <summary>
        ///   印刷品質 最速印刷 
        /// </summary>
        EPDM_QUALITY_MAXSPEED = 1,
        /// <summary>
        ///   印刷品質 高速印刷 
        /// </summary>
        EPDM_QUALITY_SPEED = 2,
        /// <summary>
        ///   印刷品質 標準印刷 
        /// </summary>
        EPDM_QUALITY_NORMAL = 3,
        /// <summary>
        ///   印刷品質 高品位印刷 
        /// </summary>
        EPDM_QUALITY_QUALITY = 4,
        /// <summary>
        ///   印刷品質 最高品位印刷 
        /// </summary>
        EPDM_QUALITY_HIGHQUALITY = 5
    }
}
