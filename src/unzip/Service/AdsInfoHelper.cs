/*
 * Supplies the data for one advertisement and decides whether ads should be shown at all, through
 * one lazily created instance. GetAdsInfos calls FetchAdsInfoAsync, which builds the request,
 * posts it through FetchAdvertisementInfoHelper, parses the JSON in ParseAdsInfo and adds tracking
 * parameters with ConcatUriQuery. Any failure there yields null, and GetAdsInfos then falls back
 * to DefaultAds. IsNeedShowAdsAsync checks a local setting before asking the server.
 */
using unzip.Common;
using log4net;
using System;
using System.Net.Http;
using System.Web;
using System.Threading.Tasks;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace unzip.Service
{
    public class AdsInfoHelper
    {
        /// <summary>
        /// Lock object that guards only the creation of the single instance.
        /// </summary>
        private static readonly Object Mutex = new Object();
        private static AdsInfoHelper _self;
        /// <summary>
        /// Private, so instances come only from Instance().
        /// </summary>
        private AdsInfoHelper()
        {
        }

        private async Task<AdsInfo> FetchAdsInfoAsync(PageEnum fromPage)
        {
            bool isPremium = false;
            // Outside English the request uses page "0" and is never premium.
            var requestParas = new RequestAdsParas("0", false);
            if (Utility.LangHelper.IsEnLang())
            {
                // Next(0, 10) returns 0 to 9 and even values mean premium, so 5 of the 10 values
                // ask for premium: 4 gives true, 7 gives false.
                var random = new Random();
                var value = random.Next(0, 10);
                isPremium = (value % 2 == 0);
                requestParas = new RequestAdsParas("0", isPremium);
            }
            try
            {
                using Windows.Web.Http.HttpResponseMessage response = await FetchAdvertisementInfoHelper.QueryAdsInfo(requestParas);
                // A null response means the post was refused, timed out or failed.
                if (response?.Content == null) return null;

                AdsInfo adsInfo = await ParseAdsInfo(response, isPremium);
                if (adsInfo == null) return null;

                // A malformed link makes new Uri throw, which the catch turns into null so the
                // default ad is used; if ConcatUriQuery returns null, the untouched link is kept.
                string downloadLink = ConcatUriQuery(new Uri(adsInfo.AdsDownloadLink), fromPage);
                return new AdsInfo(adsInfo.AdsIconSource, adsInfo.AdsTitle, adsInfo.AdsContent, downloadLink ?? adsInfo.AdsDownloadLink, adsInfo.IsPremium);
            }
            catch (Exception /*ignore*/)
            {
                return null;
            }

        }

        /// <summary>
        /// A missing isSuccess key rejects the response, but any value other than "false" (compared
        /// ignoring case) is accepted.
        /// </summary>
        private async static Task<AdsInfo> ParseAdsInfo(Windows.Web.Http.HttpResponseMessage response, bool isPremium)
        {
            string responseBody = await response.Content.ReadAsStringAsync();
            if (string.IsNullOrEmpty(responseBody)) return null;

            var res = JObject.Parse(responseBody);
            if (res == null) return null;

            if (!res.ContainsKey("isSuccess")) return null;
            if (res["isSuccess"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase)) return null;

            if (!res.ContainsKey("data")) return null;

            // Re-parsing the string form accepts data either as a nested object or as a string
            // holding JSON; anything else throws into the caller's catch.
            var data = JObject.Parse(res["data"].ToString());

            if (!data.ContainsKey("appIcon")) return null;
            if (!data.ContainsKey("appName")) return null;
            if (!data.ContainsKey("appDesc")) return null;
            if (!data.ContainsKey("downloadLink")) return null;

            string appIcon = data["appIcon"].ToString();
            string appName = data["appName"].ToString();
            string appDesc = data["appDesc"].ToString();
            string downloadLink = data["downloadLink"].ToString();

            // The premium flag echoes what was requested, not anything the server returned.
            return new AdsInfo(appIcon, appName, appDesc, downloadLink, isPremium);
        }


        public static AdsInfoHelper Instance()
        {
            if (_self == null)
            {
                lock (Mutex)
                {
                    if (_self == null)
                    {
                        _self = new AdsInfoHelper();

                        return _self;
                    }
                    // _self is now non-null, fall out of the lock.
                }
            }

            // _self is non-null, but not necessarily visible in this thread.
            return _self;
        }


        /// <summary>
        /// Never returns null: when fetching fails, the default ad is returned with the same
        /// tracking query, and IsPremium keeps its default.
        /// </summary>
        public async Task<AdsInfo> GetAdsInfos(PageEnum fromPage)
        {
            AdsInfo adsInfo = await FetchAdsInfoAsync(fromPage);
            if (adsInfo == null) return new AdsInfo()
            {
                AdsIconSource = DefaultAds.AdsIconSource,
                AdsContent = DefaultAds.AdsContent,
                AdsTitle = DefaultAds.AdsTitle,
                AdsDownloadLink = ConcatUriQuery(new Uri(DefaultAds.AdsDownloadLink), fromPage),
            };
            return adsInfo;
        }


        public async Task<bool> IsNeedShowAdsAsync()
        {
            //是否开启广告请求
            if (!CommConfigHelper.GetCfgKeyValue<bool>("IsNeedShowAds", true)) return false;
            // When the local IsNeedShowAds setting is false, no request is sent; a missing setting
            // counts as true.
            return await IsNeedShowAdsFromServerAsync();
        }

        /// <summary>
        /// Leans toward showing ads: no response, a parse error, a missing key or isSuccess "false"
        /// all return true. Only an explicit isNeedShowAds value other than "true" gives false, so
        /// "True" shows ads while "false" or "0" hides them.
        /// </summary>
        public async Task<bool> IsNeedShowAdsFromServerAsync()
        {
            try
            {
                using Windows.Web.Http.HttpResponseMessage response = await FetchAdvertisementInfoHelper.QueryIsNeedShowAds();
                if (response?.Content == null) return true;

                string responseBody = await response.Content.ReadAsStringAsync();
                var res = JObject.Parse(responseBody);
                if (res == null) return true;
                if (!res.ContainsKey("isSuccess")) return true;

                if (res["isSuccess"].ToString().Equals("false", StringComparison.OrdinalIgnoreCase)) return true;

                if (!res.ContainsKey("data")) return true;

                var data = JObject.Parse(res["data"].ToString());

                if (!data.ContainsKey("isNeedShowAds")) return true;

                string isNeedShowAds = data["isNeedShowAds"].ToString();
                return isNeedShowAds.Equals("true", StringComparison.OrdinalIgnoreCase);
            }
            catch (Exception)
            {
                return true;
            }
        }

        /// <summary>
        /// Appends source, medium and content, using '?' when the link has no query and '&amp;'
        /// when it already has one, so a link ending in "?a=1" gets "&amp;source=...". medium is
        /// the enum member's name, and the original text of the link is kept.
        /// </summary>
        public static string ConcatUriQuery(Uri originUri, PageEnum fromPage)
        {
            try
            {
                if (originUri == null) return null;

                // Missing app or device values become empty parameters rather than failing.
                string appName = NSDAHelper.LocalAppInfo.ApplicationName ?? "";
                string deviceId = NSDAHelper.DeviceInfo.Instance.Id ?? "";
                return string.IsNullOrEmpty(originUri.Query) ?
                    $"{originUri.OriginalString}?source={appName}&medium={fromPage}&content={deviceId}" :
                    $"{originUri.OriginalString}&source={appName}&medium={fromPage}&content={deviceId}";
            }
            catch (Exception /*ignore*/)
            {
                return null;
            }
        }
    }
}
