namespace ColorToneMatchingAssistant
{
    /// <summary>
    /// 戻り値
    /// </summary>
    public enum EPDMErrorCode
    {
        /// <summary>
        /// 成功
        /// </summary>
        EPDM_ERR_NORMAL = 0,
        /// <summary>
        /// 不正なコマンド
        /// </summary>
        EPDM_ERR_CMD = -1,
        /// <summary>
        /// 不正なパラメータ
        /// </summary>
        EPDM_ERR_PARAM = -2,
        /// <summary>
        /// 非サポート機能
        /// </summary>
        EPDM_ERR_NOTSUPPORT = -3,
        /// <summary>
        /// ドライバのDllが存在しない
        /// </summary>
        EPDM_ERR_DLLNOTFOUND = -4,
        /// <summary>
        /// メモリ不足
        /// </summary>
        EPDM_ERR_NOMEM = -5,
        /// <summary>
        /// プリンタ起動異常
        /// </summary>
        EPDM_ERR_OPENPRT = -6,
        /// <summary>
        /// その他異常
        /// </summary>
        EPDM_ERR_FAIL = -7,
        /// <summary>
		/// 操作バージョン異常
		/// </summary>
		EPDM_ERR_VERSION = -8,
        /// <summary>
		/// プリンタとの通信が出来ない
		/// </summary>
		EPDM_ERR_NOTVALID = -9,
        /// <summary>
		/// 複数プリンタで操作を行っている
		/// </summary>
		EPDM_ERR_COMMUNICATION = -10,
        /// <summary>
		/// 物理障害発生（PrintControlの障害）
		/// </summary>
		EPDM_ERR_FATAL = -11,
        /// <summary>
		///  引数で指定したお気に入り登録が存在しない
		///  （又は既に削除されている）
        /// </summary>
        EPDM_ERR_NOTFOUND = -12,
        /// <summary>
		/// ファイルフォーマット異常
		/// プリンタドライバの設定を
		/// 記録したバイナリ形式以外のファイル
		/// を指定した。
		/// </summary>
		EPDM_ERR_FILEFORMAT = -13,
        /// <summary>
		/// 読み込みファイル存在しない
		/// </summary>
		EPDM_ERR_READFILE = -14,
        /// <summary>
		///　書き込みファイル書けない
		/// </summary>
		EPDM_ERR_WRITEFILE = -15,
        /// <summary>
		/// すでに登録済みである
		/// </summary>
		EPDM_ERR_OVERWRITE = -16,
        /// <summary>
		/// 40バイトサイズを超える場合のエラー
		/// </summary>
		EPDM_ERR_LONGERNAME = -17,
        /// <summary>
		/// 登録限界数を超える場合のエラー
		/// </summary>
		EPDM_ERR_MAXDATA = -18,
        /// <summary>
		/// 旧仕様、新仕様の不一致
		/// </summary>
		EPDM_ERR_FWVERSION = -19
    }
}
