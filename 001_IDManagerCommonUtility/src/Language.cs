/*
 * Holds the process-wide culture chosen at startup and derives from it the UI font name and text
 * encoding name. Load builds the data and UI CultureInfo objects from a culture name and applies
 * them to the calling thread. The GetLocale overloads turn a numeric language ID into such a
 * culture name; the ID is passed directly or read from the registry through RegistryHelper.
 * FontName and EncodingName read _culture, so they need a successful Load first;
 * UtilityMethods.AsyncExecute copies both cultures onto worker threads.
 */
namespace IDManager.CommonUtility
{
    using System.Globalization;
    using System.Threading;

    /// <summary>
    /// ローカライズ用のクラスです。
    /// </summary>
    public static class Language
    {
        /// <summary>
        /// 日本語コードページのインデックス
        /// </summary>
        private const int ID_JA_JP = 0;

        /// <summary>
        /// アメリカ英語コードページのインデックス
        /// </summary>
        private const int ID_EN_US = 1;

        /// <summary>
        /// ドイツ語コードページのインデックス
        /// </summary>
        private const int ID_DE_DE = 2;

        /// <summary>
        /// 中国語簡体字コードページのインデックス
        /// </summary>
        private const int ID_ZH_CN = 3;

        /// <summary>
        /// 中国語繁体字コードページのインデックス
        /// </summary>
        private const int ID_ZH_TW = 4;

        /// <summary>
        /// 日本語コードページの名前
        /// </summary>
        public const string NAME_JA_JP = "ja-JP";

        /// <summary>
        /// アメリカ英語のコードページの名前
        /// </summary>
        public const string NAME_EN_US = "en-US";

        /// <summary>
        /// ドイツ語のコードページの名前
        /// </summary>
        public const string NAME_DE_DE = "de-DE";

        /// <summary>
        /// 中国語簡体字のコードページの名前
        /// </summary>
        public const string NAME_ZH_CN = "zh-CN";

        /// <summary>
        /// 中国語繁体字のコードページの名前
        /// </summary>
        public const string NAME_ZH_TW = "zh-TW";

        /// <summary>
        /// UIで使用するカルチャ情報
        /// </summary>
        private static CultureInfo _uiCluture = null;

        /// <summary>
        /// データで使用するカルチャ情報
        /// </summary>
        private static CultureInfo _culture = null;

        /// <summary>
        /// 現在のフォント名を取得します。
        /// </summary>
        public static string FontName
        {
            get
            {
                // _culture stays null until Load succeeds, so reading this earlier throws
                // NullReferenceException; names are compared exactly, so en-GB falls to the
                // default.
                switch (_culture.Name)
                {
                    case NAME_EN_US:
                    case NAME_DE_DE:
                        return "tahoma";
                    case NAME_ZH_CN:
                        return "SimSun";
                    case NAME_ZH_TW:
                        return "PMingLiU";
                }

                // ja-JP and every culture not listed above get the Japanese UI font.
                return "MS UI Gothic";
            }
        }

        /// <summary>
        /// 現在使用している文字コードを取得します。
        /// </summary>
        public static string EncodingName
        {
            get
            {
                // Exact-name switch like FontName; a culture outside the five listed, such as
                // fr-FR, reports ASCII just as en-US does.
                switch (_culture.Name)
                {
                    case NAME_EN_US:
                        return "ASCII";
                    case NAME_DE_DE:
                        return "Windows-1252";
                    case NAME_ZH_CN:
                        return "gb2312";
                    case NAME_ZH_TW:
                        return "big5";
                    case NAME_JA_JP:
                        return "Shift_JIS";
                    default:
                        return "ASCII";
                }
            }
        }

        /// <summary>
        /// UIで使用されるカルチャ情報を取得します。
        /// </summary>
        public static CultureInfo UICultureInfo => _uiCluture;

        /// <summary>
        /// データで使用されるカルチャ情報を取得します。
        /// </summary>
        public static CultureInfo CultureInfo => _culture;

        /// <summary>
        /// 指定されたキーから、保存されているカルチャー情報を取得します。
        /// </summary>
        /// <param name="key">
        /// キー。
        /// </param>
        /// <param name="value">
        /// 名前。
        /// </param>
        /// <returns>
        /// 特定のカルチャーID。
        /// </returns>
        public static string GetLocale(string key, string value)
        {
            // GetIntValue yields 0 when the key or value is missing or unreadable, so those cases
            // take the same branch as a stored 0.
            int nId = RegistryHelper.GetIntValue(key, value);
            // IDs 1 to 4 map to en-US, de-DE, zh-CN and zh-TW in that order; an unknown ID returns
            // zh-CN here, while the int overload returns en-US.
            switch (nId)
            {
                case ID_JA_JP:
                    return NAME_ZH_CN;
                case ID_EN_US:
                    return NAME_EN_US;
                case ID_DE_DE:
                    return NAME_DE_DE;
                case ID_ZH_CN:
                    return NAME_ZH_CN;
                case ID_ZH_TW:
                    return NAME_ZH_TW;
                default:
                    return NAME_ZH_CN;
            }
        }

        /// <summary>
        /// 指定された言語。
        /// </summary>
        /// <param name="value">
        /// 言語ID。
        /// </param>
        /// <returns>
        /// 言語のカルチャーID。
        /// </returns>
        public static string GetLocale(int value)
        {
            // An ID outside 0 to 4, such as -1 or 7, falls back to en-US.
            switch (value)
            {
                case ID_JA_JP:
                    return NAME_ZH_CN;
                case ID_EN_US:
                    return NAME_EN_US;
                case ID_DE_DE:
                    return NAME_DE_DE;
                case ID_ZH_CN:
                    return NAME_ZH_CN;
                case ID_ZH_TW:
                    return NAME_ZH_TW;
                default:
                    return NAME_EN_US;
            }
        }

        /// <summary>
        /// CultureInfo オブジェクトを初期化します。
        /// </summary>
        /// <param name="locale">カルチャ名です。</param>
        public static void Load(string locale)
        {
            try
            {
                // An empty name skips the update and keeps the current cultures, leaving _culture
                // as it was, which may still be null.
                if (locale.Length > 0)
                {
                    // With useUserOverride true, the user's regional settings replace the culture
                    // defaults when the name matches the user's current culture. An unknown name
                    // throws CultureNotFoundException, an ArgumentException caught below.
                    _culture = new System.Globalization.CultureInfo(locale, true);
                    // Two separate instances are built, so _culture and _uiCluture are never the
                    // same object.
                    _uiCluture = new System.Globalization.CultureInfo(locale, true);

                    // Only the calling thread is switched; other threads keep their culture unless
                    // given these objects, as AsyncExecute does.
                    Thread.CurrentThread.CurrentCulture = _culture;
                    Thread.CurrentThread.CurrentUICulture = _uiCluture;
                }
            }
            catch (System.NotSupportedException)
            {
                // 読み込みに失敗した場合は、現在のカルチャ情報を使用します。
            }
            catch (System.ArgumentNullException)
            {
                // 読み込みに失敗した場合は、現在のカルチャ情報を使用します。
            }
            catch (System.ArgumentException)
            {
                // 読み込みに失敗した場合は、現在のカルチャ情報を使用します。
            }
        }
    }
}
