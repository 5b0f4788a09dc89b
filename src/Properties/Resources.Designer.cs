namespace ColorToneMatchingAssistant.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ColorToneMatchingAssistant.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、すべての資源の現在のスレッドの CurrentUICulture プロパティをオーバーライドします
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   [J1.&lt;サブ項目名&gt;] に記載されているルールに違反していません。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0_00_00 {
            get {
                return ResourceManager.GetString("MSG_0_00_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [J1.&lt;サブ項目名&gt;] に記載されているルールに違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_0_01_00 {
            get {
                return ResourceManager.GetString("MSG_0_01_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [J1.1.69 E0000800]規約 に違反していません。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_1_00_00 {
            get {
                return ResourceManager.GetString("MSG_1_00_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [J1.1.69 E0000800] 規約に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_1_01_00 {
            get {
                return ResourceManager.GetString("MSG_1_01_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Color Tone Matching Assistant の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_2_00_00 {
            get {
                return ResourceManager.GetString("MSG_2_00_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   本アプリケーションには 制限事項があります。
        ///制限内容を確認されてから印刷を実行してください
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_2_10_00 {
            get {
                return ResourceManager.GetString("MSG_2_10_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既にプリンター設定ユーティリティ、本プリンターのドライバーが起動または、動作しています
        ///一部の制限色の色調整機能を正しく動作検証できない場合があります
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_2_20_00 {
            get {
                return ResourceManager.GetString("MSG_2_20_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   印刷中
        ///しばらくお待ち下さい
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string MSG_2_30_00 {
            get {
                return ResourceManager.GetString("MSG_2_30_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   J1.&lt;サブ項目名&gt; の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_0_00_00 {
            get {
                return ResourceManager.GetString("STR_0_00_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [ ] に記載されているルールに違反していません。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_0_10_00 {
            get {
                return ResourceManager.GetString("STR_0_10_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [ ] に記載されているルールに違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_0_20_00 {
            get {
                return ResourceManager.GetString("STR_0_20_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   J1.1.69 E0000800 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_00_00 {
            get {
                return ResourceManager.GetString("STR_1_00_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反していません。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_10_00 {
            get {
                return ResourceManager.GetString("STR_1_10_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    RR = 97 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_11_00 {
            get {
                return ResourceManager.GetString("STR_1_11_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    GG = 97 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_12_00 {
            get {
                return ResourceManager.GetString("STR_1_12_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    BB = 97 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_13_00 {
            get {
                return ResourceManager.GetString("STR_1_13_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RR=000 / GG=255 / BB=000（緑） の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_14_00 {
            get {
                return ResourceManager.GetString("STR_1_14_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RR=000 / GG=000 / BB=255（青） の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_15_00 {
            get {
                return ResourceManager.GetString("STR_1_15_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RR=255 / GG=000 / BB=000（赤） の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_16_00 {
            get {
                return ResourceManager.GetString("STR_1_16_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RR=000 / GG=000 / BB=000（黒） の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_17_00 {
            get {
                return ResourceManager.GetString("STR_1_17_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_20_00 {
            get {
                return ResourceManager.GetString("STR_1_20_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    RR ≦ 10 / RR ≧245 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_21_00 {
            get {
                return ResourceManager.GetString("STR_1_21_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    GG ≦ 10 / GG ≧245 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_22_00 {
            get {
                return ResourceManager.GetString("STR_1_22_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    BB ≦ 10 / BB ≧245 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_23_00 {
            get {
                return ResourceManager.GetString("STR_1_23_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   (RR=235 / GG=050 / BB=130)
        ///(RR=200 / GG=200 / BB=000)
        ///(RR=255 / GG=128 / BB=000)
        ///(RR=000 / GG=255 / BB=255) の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_23_01 {
            get {
                return ResourceManager.GetString("STR_1_23_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_24_00 {
            get {
                return ResourceManager.GetString("STR_1_24_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    RR ≧ 100 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_25_00 {
            get {
                return ResourceManager.GetString("STR_1_25_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_26_00 {
            get {
                return ResourceManager.GetString("STR_1_26_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///    RR - GG ≧ 55 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_26_01 {
            get {
                return ResourceManager.GetString("STR_1_26_01", resourceCulture);
            }
        }
        
        /// <summary>
        ///    RR - BB ≧ 55
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_26_02 {
            get {
                return ResourceManager.GetString("STR_1_26_02", resourceCulture);
            }
        }
        
        /// <summary>
        ///    GG - RR ≦ 50
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_26_03 {
            get {
                return ResourceManager.GetString("STR_1_26_03", resourceCulture);
            }
        }
        
        /// <summary>
        ///    GG - BB ≦ 85
        /// の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_26_04 {
            get {
                return ResourceManager.GetString("STR_1_26_04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_30_00 {
            get {
                return ResourceManager.GetString("STR_1_30_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_40_00 {
            get {
                return ResourceManager.GetString("STR_1_40_00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   規約 に違反しています。 の類似のローカライズされた文字列を検索します。
        /// </summary>
        public static string STR_1_50_00 {
            get {
                return ResourceManager.GetString("STR_1_50_00", resourceCulture);
            }
        }
    }
}
