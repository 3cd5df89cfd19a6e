namespace unzip.Service
{
    /// <summary>
    /// One advertisement: icon, title, text and the link its button opens.
    /// </summary>
    public class AdsInfo
    {
        public string AdsIconSource { get; set; }
        public string AdsTitle { get; set; }
        public string AdsContent { get; set; }
        public string AdsDownloadLink { get; set; }
        public bool IsPremium { get; set; }

        public AdsInfo()
        {
        }

        public AdsInfo(string adsIconSource, string adsTitle, string adsContent, string adsDownloadLink, bool isPremium)
        {
            AdsIconSource = adsIconSource;
            AdsTitle = adsTitle;
            AdsContent = adsContent;
            AdsDownloadLink = adsDownloadLink;
            IsPremium = isPremium;
        }
    }

    /// <summary>
    /// The advertisement shown when the ad service gives none: the promoted app.
    /// </summary>
    public static class DefaultAds
    {
        public static string AdsIconSource = "ms-appx:///Assets/img/ads/default_ads.png";
        public static string AdsTitle = "Example App";
        public static string AdsContent = "Try our other app from the Microsoft Store.";
        public static string AdsDownloadLink = Common.CommonDef.AdsCampaignLink;
    }
}
