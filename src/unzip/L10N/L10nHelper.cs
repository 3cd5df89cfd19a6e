/*
 * Provides one process-wide instance that captures the user's preferred language tag when it is
 * first created and keeps it in CurLocale, which callers may overwrite later.
 */
using Windows.Globalization;
using Windows.System.UserProfile;
using System.Runtime.Versioning;

namespace unzip.L10N
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public class L10nHelper
    {
        /// <summary>
        /// Marked volatile so a thread that reads it outside the lock sees the instance only once
        /// it is fully constructed.
        /// </summary>
        private static volatile L10nHelper instance;

        private string curLocale;

        private static object syncRoot = new object();

        /// <summary>
        /// The language read at start-up.
        /// </summary>
        public string CurLocale { get => curLocale; set => curLocale = value; }

        private L10nHelper()
        {
            // Runs once, on the first access to Instance, so later changes to the user's language
            // preferences are not picked up.
            this.curLocale = GetCurLanguages();
        }

        public static L10nHelper Instance
        {
            get
            {
                if (instance == null)
                {
                    lock (syncRoot)
                    {
                        // The second check inside the lock stops two threads that both saw null
                        // from each building an instance.
                        if (instance == null)
                            instance = new L10nHelper();
                    }
                }
                return instance;
            }
        }

        public static string GetCurLanguages()
        {
            // 如果API没有返回值，就使用系统输入法的语言，否则返回语言列表中的第一个
            var langs = GlobalizationPreferences.Languages;
            if (langs.Count > 0)
            {
                return langs[0];
            }

            return Language.CurrentInputMethodLanguageTag;
        }
    }
}
