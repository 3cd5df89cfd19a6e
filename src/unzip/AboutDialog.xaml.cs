/*
 * Fills an about dialog with localized text looked up by resource key and adds the running
 * application version. Each hyperlink handler records a named telemetry event. The third-party
 * handler also opens a bundled license page. LoadFile launches a file from the package's Assets
 * folder with the default handler, and the close button hides the dialog.
 */
using System;
using System.Threading.Tasks;
using unzip.Common;
using unzip.Utility;
using Windows.System;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Documents;

namespace unzip
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class AboutDialog : ContentDialog
    {
        public AboutDialog()
        {
            this.InitializeComponent();

            tbAppName.Text = ResMgr.T("ABOUT_NAME_Unpackaged");
            string version = ResMgr.T("ABOUT_VERSION");
            string curVersion = CommConfigHelper.ApplicationVersion;
            // The label and the version are joined with one space, so a label "Version" and
            // version "1.2.3" read "Version 1.2.3".
            tbAppVersion.Text = version + " " + curVersion;
            
            string copyright = ResMgr.T("ABOUT_COPYRIGHT");
            tbAppCopyright.Text = copyright + " © 2022 Northwind Software Inc.";
            tbAppCopyrightDesc.Text = ResMgr.T("ABOUT_CONTENT");

            // Each GDPR text block takes the resource whose key matches its own name.
            GDPR_2.Text = ResMgr.T("GDPR_2");
            GDPR_3.Text = ResMgr.T("GDPR_3");
            GDPR_4.Text = ResMgr.T("GDPR_4");
            GDPR_5.Text = ResMgr.T("GDPR_5");
        }

        private async void Hyperlink_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            // The click is recorded before the license page is opened.
            TelemetryHelper.telemetryClient.TrackEvent("About.3rdPartyAcceptBtn.Click");

            // The file is found beside the executable, whatever the working folder, and explorer
            // hands it to its default handler.
            System.Diagnostics.Process.Start("explorer.exe", "\"" + System.IO.Path.Combine(AppContext.BaseDirectory, "Assets", "Licenses.html") + "\"");
        }

        /// <summary>
        /// This handler and the next two only record a telemetry event, each under its own event
        /// name.
        /// </summary>
        private void Hyperlink_License_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            TelemetryHelper.telemetryClient.TrackEvent("About.LicenseAcceptBtn.Click");
        }

        private void Hyperlink_Privacy_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            TelemetryHelper.telemetryClient.TrackEvent("About.PrivacyAcceptBtn.Click");
        }

        private void Hyperlink_DataCollection_Click(Hyperlink sender, HyperlinkClickEventArgs args)
        {
            TelemetryHelper.telemetryClient.TrackEvent("About.DataCollectionAcceptBtn.Click");
        }

        /// <summary>
        /// filePath is relative to the Assets folder of the installed package, and the launcher
        /// receives the file with TreatAsUntrusted set to false.
        /// </summary>
        private async Task LoadFile(string filePath)
        {
            Windows.Storage.StorageFolder folderInstall = Windows.ApplicationModel.Package.Current.InstalledLocation;
            LauncherOptions options = new LauncherOptions();
            options.TreatAsUntrusted = false;

            Windows.Storage.StorageFolder folderAssets = await folderInstall.GetFolderAsync("Assets");

            if (folderAssets != null)
            {
                Windows.Storage.StorageFile fileToLoad = await folderAssets.GetFileAsync(filePath);
                if (fileToLoad != null)
                {
                    await Windows.System.Launcher.LaunchFileAsync(fileToLoad, options);
                }
            }
        }

        private void CloseButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            // Hiding ends the dialog, so a pending ShowAsync call on it completes.
            this.Hide();
        }
    }
}
