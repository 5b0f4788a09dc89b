namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// GetMedia / SetMediaの拡張(Layout指定)で使用する
    /// </summary>
    public enum MediaLayoutID
    {
        /// <summary>
        /// Set / Get
        /// </summary>
        EPDM_LAYOUT_1080X1748_DIECUT_LABEL = 2050,
        EPDM_LAYOUT_1050X740_RECEIPT = 2051,
        EPDM_LAYOUT_860X540_RECEIPT = 2052,
		EPDM_LAYOUT_830X2970_FULLPAGE_LABEL = 2053,
		EPDM_LAYOUT_800X1000_DIECUT_LABEL = 2054,
		EPDM_LAYOUT_500X350_DIECUT_LABEL = 2055,
		EPDM_LAYOUT_500X320_DIECUT_LABEL = 2056,
        /// <summary>
        /// Set only
        /// </summary>
		EPDM_LAYOUT_360X2916_BLACK_MARK_RECEIPT = 2058,
        /// <summary>
        /// Set only
        /// </summary>
		EPDM_LAYOUT_360X1836_BLACK_MARK_RECEIPT = 2059,
        /// <summary>
        /// Set only
        /// </summary>
		EPDM_LAYOUT_300X3000_RECEIPT = 2057,
        /// <summary>
        /// Set only
        /// </summary>
    	EPDM_LAYOUT_300X2880_BLACK_MARK_RECEIPT = 2060,
		/// <summary>
		/// Values are explicit and not in declaration order; for example, 2057 follows 2059. A new
		/// member must be checked against the whole list, not only the last entry.
		/// </summary>
		EPDM_LAYOUT_1080X1524_DIECUT_LABEL = 2061,
	}
}
