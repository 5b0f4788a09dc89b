namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// セルの種類
    /// </summary>
    public enum CellType
    {
        /// <summary>
        /// パッチの種類
        /// </summary>
        PATCHLAYOUT,
        /// <summary>
        /// タイトルの種類
        /// </summary>
        TITLELAYOUT,
        /// <summary>
        /// イエローの種類
        /// </summary>
        YELLOWLAYOUT,
        /// <summary>
        /// マゼンタの種類
        /// </summary>
        MAGENTALAYOUT,
        /// <summary>
        /// シアンの種類
        /// </summary>
        CYANLAYOUT,
        /// <summary>
        /// レイヤーの種類
        /// </summary>
        LAYERLAYOUT,
        /// <summary>
        /// プリント領域の種類[横　]
        /// </summary>
        PRINTLAYOUTX,
        /// <summary>
        /// プリント領域の種類[縦　]
        /// </summary>
        PRINTLAYOUTY
    }
}
