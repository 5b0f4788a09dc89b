namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// メディア種類・サブ種類の表示モード
    /// </summary>
    public enum OpenType
    {
        /// <summary>
        /// 現在保持中の情報を取得する場合 [Get方向]。 
        /// または
        /// 現在のデータに保存する場合 [Set方向]。
        /// </summary>
        EPDM_OPENTYPE_CUR = 0,
        /// <summary>
        /// ドライバ開始時のデフォルトを取得する場合。 [Get方向]
        /// </summary>
        EPDM_OPENTYPE_ORG = 1,
        /// <summary>
        /// 引数のメディアIDを取得する場合。
        /// </summary>
        EPDM_OPENTYPE_IN = 2
    }
}
