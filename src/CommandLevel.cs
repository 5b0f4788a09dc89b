namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// レベルID
    /// </summary>
    public enum CommandLevel
    {
        /// <summary>
        /// メディアタイプ，メディアサブタイプ(Unicode)
        /// </summary>
        EPDM_LEVEL_1 = 1,
        /// <summary>
        /// メディアのメディアID
        /// </summary>
        EPDM_LEVEL_2 = 2,
        /// <summary>
        /// 印刷品質 / AutoCut / オートカットのサイズ(Network/USB)
        /// </summary>
        EPDM_LEVEL_3 = 3,
        /// <summary>
        /// フルオートカッターユニット
        /// </summary>
        EPDM_LEVEL_4 = 4,
	}
}
