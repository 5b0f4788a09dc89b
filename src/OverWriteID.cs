namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// メディア番号ないサブ番号を指定している時に上書きモードを指定する
    /// </summary>
    public enum OverWriteID
    {
        /// <summary>
        /// 現在のメディアIDの通りのIDで保存する(新規IDで保存)
        /// </summary>
        EPDM_OVERWRITE_OFF = 0,
        /// <summary>
        /// 指定されたメディアID（プリンタドライバ情報の保存時IDの解釈には注意が必要）の通りのIDで保存する（番号上書き）
        /// </summary>
        EPDM_OVERWRITE_ON = 1
    }
}
