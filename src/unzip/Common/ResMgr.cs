using Microsoft.Windows.ApplicationModel.Resources;

namespace unzip.Common
{
    /// <summary>
    /// Localized strings from Strings/*/Resources.resw through MRT Core.
    /// </summary>
    public static class ResMgr
    {
        private static ResourceLoader loader;

        public static string T(string key)
        {
            loader ??= new ResourceLoader();
            return loader.GetString(key);
        }
    }
}
