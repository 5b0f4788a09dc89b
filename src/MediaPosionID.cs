namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// メディアポジション検出で使用
    /// </summary>
    public enum MediaPosionID
    {
        /// <summary>
        /// Get
        /// </summary>
        EPDM_MEDIAPOSITION_NO_DETECTION = 0,
        /// <summary>
        /// Get / Set
        /// </summary>
        EPDM_MEDIAPOSITION_BLACKMARKS_ON_DIECUT_LABELS = 1,
        /// <summary>
        /// Get / Set
        /// </summary>
        EPDM_MEDIAPOSITION_BLACKMARKS_ON_CONTINUOUS_MEDIA = 2,
        /// <summary>
        /// Get / Set
        /// </summary>
        EPDM_MEDIAPOSITION_MARGINS_BETWEEN_LABELS = 3,
        /// <summary>
        /// Get
        /// </summary>
        EPDM_MEDIAPOSITION_BLACKMARKS = 4,
    }
}
