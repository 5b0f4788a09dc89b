namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// This starts at 0, whereas PrintQualityID_v4 starts at 1, so the two numberings must not be
    /// mixed.
    /// </summary>
    public enum PrintQualityID
    {
        /// <summary>
        /// 360dpi／180dpi
        /// </summary>
        EPDM_QUALITY_360X180 = 0,
        /// <summary>
        /// 360dpi／360dpi
        /// </summary>
        EPDM_QUALITY_360X360 = 1,
        /// <summary>
        /// 720dpi／360dpi
        /// </summary>
        EPDM_QUALITY_720X360 = 2
    }
}
