using System;
using System.Linq;
using System.Threading.Tasks;
using System.Web;
using log4net;
using unzip.Common;
using Windows.Management.Deployment;

namespace unzip.Utility
{
    /// <summary>
    /// The apps the extraction results promote: whether they are installed, and their store page.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public static class PromoteUtility
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(PromoteUtility));

        /// <summary>
        /// Package family name prefixes of the promoted app and the promoted security app. These
        /// are neutral placeholders: the real package ids are not known here.
        /// </summary>
        private const string PromotedAppFamilyPrefix = "ExamplePublisher.PromotedApp";
        private const string PromotedSecurityAppFamilyPrefix = "ExamplePublisher.PromotedSecurityApp";

        /// <summary>
        /// Whether the promoted app is installed for the current user; the package list is read
        /// off the UI thread.
        /// </summary>
        public static async Task<bool> isCleanerOneInstalled()
        {
            return await GetPromotedAppFamilyName() != null;
        }

        /// <summary>
        /// The family name of the installed promoted app, or null when it is not installed; the
        /// package list is read off the UI thread.
        /// </summary>
        public static Task<string> GetPromotedAppFamilyName()
        {
            return Task.Run(() => FindFamilyName(PromotedAppFamilyPrefix));
        }

        /// <summary>
        /// Whether the promoted security app is installed for the current user.
        /// </summary>
        public static bool isTMMSInstalled()
        {
            return FindFamilyName(PromotedSecurityAppFamilyPrefix) != null;
        }

        /// <summary>
        /// Opens the promoted app's store page (CommonDef.AdsCampaignLink) in the Microsoft Store.
        /// </summary>
        public static Task DownloadCleanerone()
        {
            var query = HttpUtility.ParseQueryString(new Uri(CommonDef.AdsCampaignLink).Query);
            unarchiverOne.Utility.AppLauncher.LaunchUWPAppLandingPage(query["productid"], query["cid"]);
            return Task.CompletedTask;
        }

        /// <summary>
        /// The family name of the first installed package whose family name starts with the prefix,
        /// or null. A package list that cannot be read counts as not installed.
        /// </summary>
        private static string FindFamilyName(string familyNamePrefix)
        {
            try
            {
                return new PackageManager().FindPackagesForUser(string.Empty)
                    .Select(p => p.Id.FamilyName)
                    .FirstOrDefault(name => name.StartsWith(familyNamePrefix, StringComparison.OrdinalIgnoreCase));
            }
            catch (Exception e)
            {
                log.Debug("PromoteUtility.FindFamilyName failed: " + e.Message);
                return null;
            }
        }
    }
}
