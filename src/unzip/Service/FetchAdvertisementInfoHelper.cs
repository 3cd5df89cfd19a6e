/*
 * Sends the two ad-service requests as JSON POSTs over one shared HttpClient. The request classes
 * serialize with Newtonsoft, so their lower-case property names become the JSON field names.
 * QueryAdsInfo and QueryIsNeedShowAds append an endpoint name to the configured base address and
 * hand off to PostAsJsonAsync. PostAsJsonAsync refuses non-https addresses and cancels after a
 * timeout; both cases give callers null instead of an exception.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Runtime.Versioning;
using System.Collections.Generic;
using Newtonsoft.Json;
using Windows.Web.Http;
using Windows.Web.Http.Headers;
using Windows.System.UserProfile;

namespace unzip.Service
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public class RequestAdsParas
    {
        /// <summary>
        /// These names become the JSON keys exactly as spelled, so renaming them changes the
        /// request.
        /// </summary>
        public string locale { get; set; }
        public string pageId { get; set; }
        public string isPremium { get; set; }
        public RequestAdsParas(string page, bool isPremium)
        {
            IReadOnlyList<string> langList = GlobalizationPreferences.Languages;
            // Only the first of the user's preferred languages is sent.
            locale = langList[0];
            pageId = page;
            // Sent as the strings "true" or "false", not as a JSON boolean.
            this.isPremium = isPremium ? "true" : "false";
        }
    }

    public class RequestIsNeedShowAdsParas
    {
        public string appName { get; set; }
        public RequestIsNeedShowAdsParas(string AppName)
        {
            appName = AppName;
        }
    }

    public static class FetchAdvertisementInfoHelper
    {

        /// <summary>
        /// One client is reused for every request.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();

        /// <summary>
        /// The ad service's base address: the AdsServiceAddress setting (Assets/AppConfig.xml),
        /// this machine unless it names the real service. Only https is asked, so the ad's link and
        /// text cannot be changed on the way.
        /// </summary>
        private static string AdsServiceAddress => Common.CommConfigHelper.GetCfgKeyValue("AdsServiceAddress", "https://127.0.0.1/");

        private static async Task<HttpResponseMessage> PostAsJsonAsync<T>(Uri uri, T item, int timeout = 5000)
        {
            // Non-https addresses return null without sending anything, and callers treat that as
            // no answer.
            if (uri.Scheme != Uri.UriSchemeHttps) return null;
            HttpStringContent httpContent = new HttpStringContent(JsonConvert.SerializeObject(item));
            httpContent.Headers.ContentType = new HttpMediaTypeHeaderValue("application/json");

            try
            {
                // The timeout is in milliseconds (5000 by default), and the token source is
                // disposed once the await finishes.
                using var ctSource = new CancellationTokenSource(timeout);
                return await HttpClient.PostAsync(uri, httpContent).AsTask(ctSource.Token);
            }
            catch
            {
                // Timeouts and network errors both end as null.
                return null;
            }
        }



        public static async Task<HttpResponseMessage> QueryAdsInfo(RequestAdsParas requestParas)
        {
            // The base address is joined by plain concatenation, so it must end with "/".
            Uri uri = new Uri(AdsServiceAddress + "getUnzipAdsInfo");
            try
            {
                return await PostAsJsonAsync(uri, requestParas, 5000);
            }
            catch
            {
                return null;
            }
        }


        public static async Task<HttpResponseMessage> QueryIsNeedShowAds()
        {
            Uri uri = new Uri(AdsServiceAddress + "getIsNeedShowAds");
            // The app name sent is the fixed string "unzip".
            RequestIsNeedShowAdsParas requestParas = new RequestIsNeedShowAdsParas("unzip");

            try
            {
                return await PostAsJsonAsync(uri, requestParas, 5000);
            }
            catch
            {
                return null;
            }
        }

    }
}
