namespace IDManager.CommonUtility.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されるキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("IDManager.CommonUtility.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   引数が無効です などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_ARGUMENT_EXCEPTION {
            get {
                return ResourceManager.GetString("FILE_IO_ARGUMENT_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたパスの一部が無効です。 などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_DIRECTORY_NOT_FOUND_EXCEPTION {
            get {
                return ResourceManager.GetString("FILE_IO_DIRECTORY_NOT_FOUND_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定したパスが見つかりません などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_NOT_EXISTS {
            get {
                return ResourceManager.GetString("FILE_IO_NOT_EXISTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   呼び出されたメソッドはこのクラスではサポートされていません。 などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_NOT_SUPPORTED_EXCEPTION {
            get {
                return ResourceManager.GetString("FILE_IO_NOT_SUPPORTED_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パスか、完全なファイル名が長すぎます などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_PATH_TOO_LONG_EXCEPTION {
            get {
                return ResourceManager.GetString("FILE_IO_PATH_TOO_LONG_EXCEPTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ディレクトリに対するアクセスが拒否されました。 などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION {
            get {
                return ResourceManager.GetString("FILE_IO_UNAUTHORIZED_ACCESS_EXCEPTION", resourceCulture);
            }
        }

        /// <summary>
        /// 入力値に誤りがあります。 などのローカライズされた文字列を検索します。
        /// </summary>
        internal static string WARN_INVALID_INPUT {
            get {
                return ResourceManager.GetString("WARN_INVALID_INPUT", resourceCulture);
            }
        }
    }
}
