using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using unzip.Common;
using unzip.Service;

namespace unzip.userControl
{
    /// <summary>
    /// Extraction succeeded: offers to open the output folder and shows an ad with a download
    /// button.
    /// </summary>
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressPageCompleteDownloadControl : UserControl
    {
        public delegate Task OpenFolderClickDelegate(object sender, RoutedEventArgs e);

        public delegate void NotOpenClickDelegate(object sender, RoutedEventArgs e);

        /// <summary>
        /// Raised by the open-folder button; the returned Task is not awaited.
        /// </summary>
        public event OpenFolderClickDelegate OnOpenFolderClick;

        /// <summary>
        /// Raised by the close button.
        /// </summary>
        public event NotOpenClickDelegate OnNotOpenClick;

        /// <summary>
        /// Raised by the ad's download button.
        /// </summary>
        public event RoutedEventHandler OnDownloadClick;

        public UnCompressPageCompleteDownloadControl()
        {
            this.InitializeComponent();
            this.ExtractSuccess.Text = ResMgr.T("UNCOMPRESS_EXTRACT_SUCCESS");
            this.BtnOpenfolderYes.Content = ResMgr.T("ALL_OPEN_FILE");
            this.BtnOpenfolderNo.Content = ResMgr.T("ALL_CLOSE");
            this.BtnDownload.Content = ResMgr.T("ADS_DOWNLOAD");
            ShowAds(new AdsInfo(DefaultAds.AdsIconSource, DefaultAds.AdsTitle, DefaultAds.AdsContent, DefaultAds.AdsDownloadLink, false));
            LoadAdsAsync();
        }

        /// <summary>
        /// Replaces the default ad with the served one when the ad service allows ads.
        /// </summary>
        private async void LoadAdsAsync()
        {
            if (await AdsInfoHelper.Instance().IsNeedShowAdsAsync())
            {
                ShowAds(await AdsInfoHelper.Instance().GetAdsInfos(PageEnum.UncompressPage));
            }
        }

        private void ShowAds(AdsInfo adsInfo)
        {
            this.ImgAds.Source = new BitmapImage(new Uri(adsInfo.AdsIconSource));
            this.TbAdsTitle.Text = adsInfo.AdsTitle;
            this.TbAdsContent.Text = adsInfo.AdsContent;
        }

        private void NotOpenButton_Click(object sender, RoutedEventArgs e)
        {
            OnNotOpenClick?.Invoke(sender, e);
        }

        private void OpenFolderButton_Click(object sender, RoutedEventArgs e)
        {
            OnOpenFolderClick?.Invoke(sender, e);
        }

        private void BtnDownload_Click(object sender, RoutedEventArgs e)
        {
            OnDownloadClick?.Invoke(sender, e);
        }
    }
}
