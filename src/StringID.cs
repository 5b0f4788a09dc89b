namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// どの情報のユーザー名を設定・取得するかを指定
    /// </summary>
    public enum StringID
    {
        /// <summary>
        /// USERSTRINGPACKET.media に結果が入ります。
        /// </summary>
        EPDM_STRING_MEDIA = 3,
        /// <summary>
        /// USERSTRINGPACKET.media に結果が入ります。
        /// </summary>
        EPDM_STRING_FAVORITE = 15,
        /// <summary>
        /// USERSTRINGPACKET.media に結果が入ります。
        /// </summary>
        EPDM_STRING_MEDIALAYOUT = 16,
        /// <summary>
        /// USERSTRINGPACKET.media に結果が入ります。
        /// </summary>
        EPDM_STRING_MEDIATYPE = 17,
        /// <summary>
        /// USERSTRINGPACKET.media に結果が入ります。
        /// </summary>
        EPDM_STRING_AUTOCUT = 18,
		/// <summary>
		/// USERSTRINGPACKET.media に結果が入ります。
		/// </summary>
		EPDM_STRING_MEDIAPOSITION = 19
	}
}
