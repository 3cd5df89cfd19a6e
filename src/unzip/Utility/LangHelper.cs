/*
 * Reports the user's preferred language tag from the Windows globalization settings, falling back
 * to the current input method's tag, and checks whether that tag is English. IsEnLang builds on
 * GetCurLanguages.
 */
using System;
using System.Linq;
using System.Runtime.Versioning;
using Windows.ApplicationModel.Email;
using Windows.Globalization;
using Windows.System.UserProfile;

namespace unzip.Utility
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    class LangHelper
    {
        /// <summary>
        /// 获取当前系统语言，如果没取到取到键盘输入法支持的语言
        /// </summary>
        /// <returns></returns>
        public static string GetCurLanguages()
        {
            var languages = GlobalizationPreferences.Languages;
            if (languages.Count > 0)
            {
                // The first entry is the user's top-ranked language.
                return languages[0];
            }
            return Language.CurrentInputMethodLanguageTag;
        }
        /// <summary>
        /// 当前系统是否为英文，如果取不到语言返回false
        /// </summary>
        /// <returns></returns>
        public static bool IsEnLang()
        {
            var language = GetCurLanguages();
            if (string.IsNullOrEmpty(language))
            {
                return false;
            }
            // Lowercasing lets mixed-case tags such as "EN-gb" still match "en".
            language = language.ToLower();
            // The tag's first subtag, so "en" and "en-US" match and "de-CH-1901-oxendict" does not.
            return language.Split('-')[0] == "en";
        }
    }
}
