namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// コマンドID
    /// </summary>
    public enum Command
    {
        /// <summary>
        /// メディアID
        /// </summary>
        EPDM_CMD_MEDIA = 60,
        /// <summary>
        /// 文字列管理
        /// </summary>
        EPDM_CMD_STRING = 213,
        /// <summary>
        /// お気に入りメディアのメディアID
        /// </summary>
        EPDM_CMD_FAVORITE = 500,
        /// <summary>
        /// お気に入りメディアのメディアID(Unicode)
        /// </summary>
        EPDM_CMD_FAVORITEW = 501,
        /// <summary>
        /// メディアのメディアID
        /// </summary>
        EPDM_CMD_MEDIALAYOUT = 502,
		/// <summary>
		/// メディアのメディアID(Unicode)
		/// </summary>
		EPDM_CMD_MEDIALAYOUTW = 503,
		/// <summary>
		/// 印刷品質 
		/// </summary>
		EPDM_CMD_QUALITY = 504,
		/// <summary>
		/// オートカット
		/// </summary>
		EPDM_CMD_AUTOCUT = 505,
		/// <summary>
		/// オートカット
		/// </summary>
		EPDM_CMD_AUTOCUTNUM = 506,
		/// <summary>
		/// メディアポジション検出
		/// </summary>
		EPDM_CMD_MEDIAPOSITION = 507,
        /// <summary>
        /// ドライバ設定
        /// </summary>
        EPDM_CMD_DRIVERSETTINGS = 600,
        /// <summary>
        /// ドライバ設定(Unicode)
        /// </summary>
        EPDM_CMD_DRIVERSETTINGSW = 601,
        /// <summary>
        /// フルオートカッターユニット設定状態
        /// </summary>
        EPDM_CMD_PRINTERSETTINGS = 602,
        /// <summary>
        /// フルオートカッターユニット設定状態(Unicode)
        /// </summary>
        EPDM_CMD_PRINTERSETTINGSW = 603,
        /// <summary>
        /// 文字列管理(Unicode)
        /// </summary>
        EPDM_CMD_STRINGW = 214,
	}
}
