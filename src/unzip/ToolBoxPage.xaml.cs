/*
 * Builds the toolbox page, which shows the promoted app's icon, name and text from DefaultAds
 * under a localized title. Its button starts that app when a package of its family is installed
 * for the current user, and otherwise opens the app's store page through PromoteUtility.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using unarchiverOne.Utility;
using unzip.Common;
using unzip.Service;
using unzip.Utility;

namespace unzip
{
    /// <summary>
    /// The toolbox: the promoted app, started when installed, its store page opened otherwise.
    /// </summary>
    public sealed partial class ToolBoxPage : Page
    {
        public ToolBoxPage()
        {
            this.InitializeComponent();
            tbTitle.Text = ResMgr.T("TOOLBOX_TITLE");
            imgPromotedApp.Source = new BitmapImage(new Uri(DefaultAds.AdsIconSource));
            tbPromotedAppName.Text = DefaultAds.AdsTitle;
            tbPromotedAppDesc.Text = DefaultAds.AdsContent;
        }

        private async void BtnPromotedApp_Click(object sender, RoutedEventArgs e)
        {
            TelemetryHelper.telemetryClient.TrackEvent("ToolBox.PromotedApp.Click");
            // The result is null when no installed package's family name starts with the promoted
            // app's prefix, or when the package list cannot be read. The lookup runs on a worker
            // thread, so awaiting it keeps the page responsive.
            string familyName = await PromoteUtility.GetPromotedAppFamilyName();
            if (familyName != null)
            {
                AppLauncher.LaunchUWPApp(familyName);
            }
            else
            {
                await PromoteUtility.DownloadCleanerone();
            }
        }
    }
}
