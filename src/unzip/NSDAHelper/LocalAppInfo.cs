/*
 * Reads the package's display name and four-part version once, in the static constructor, and
 * keeps them with a fixed app id for the analytics and feedback payloads.
 */
using Windows.ApplicationModel;
using unzip.Common;

namespace unzip.NSDAHelper
{
    public static class LocalAppInfo
    {
        public static string ApplicationName { get; }

        public static string ApplicationVersion { get; }

        public static string ApplicationId { get; }
        static LocalAppInfo()
        {
            ThisPackage package = ThisPackage.Instance;

            var version = package.Version;
            ApplicationName = package.DisplayName;
            ApplicationId = "<STORE_APP_ID>";
            ApplicationVersion = string.Format("{0}.{1}.{2}.{3}", version.Major, version.Minor, version.Build, version.Revision);
        }
    }
}
