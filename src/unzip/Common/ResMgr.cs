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
            // A resw name with dots is indexed as a path ("a.b" as "a/b"), and only that form is found.
            return loader.GetString(key.Replace('.', '/'));
        }
    }
}
