using System;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using unzip.Service;
using unzip.Utility;

namespace unzip.userControl
{
    /// <summary>
    /// An ad under an extraction result: icon, title, text and a download button. It stays
    /// hidden until LoadAsync has an ad.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class PromoteAdsControl : UserControl
    {
        /// <summary>
        /// The ad service's ad, or null when the default ad (the promoted app) is shown.
        /// </summary>
        private AdsInfo serverAds;

        public PromoteAdsControl()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Shows the ad the service gives for fromPage when ads are allowed, otherwise the
        /// default ad.
        /// </summary>
        public async Task LoadAsync(PageEnum fromPage)
        {
            AdsInfo ads;
            if (await AdsInfoHelper.Instance().IsNeedShowAdsAsync())
            {
                ads = serverAds = await AdsInfoHelper.Instance().GetAdsInfos(fromPage);
            }
            else
            {
                ads = new AdsInfo(DefaultAds.AdsIconSource, DefaultAds.AdsTitle, DefaultAds.AdsContent, DefaultAds.AdsDownloadLink, false);
            }
            AdsIcon.Source = new BitmapImage(new Uri(ads.AdsIconSource));
            AdsTitle.Text = ads.AdsTitle;
            AdsContent.Text = ads.AdsContent;
            AdsPanel.Visibility = Visibility.Visible;
        }

        private async void BtnDownload_Click(object sender, RoutedEventArgs e)
        {
            if (serverAds != null)
            {
                await Windows.System.Launcher.LaunchUriAsync(new Uri(serverAds.AdsDownloadLink));
            }
            else
            {
                await PromoteUtility.DownloadCleanerone();
            }
        }
    }
}
