/*
 * Sends one analytics event per PostDAData call as a JSON POST through a shared HttpClient,
 * without waiting for the answer. The body is a SendData, whose constructor fills the device and
 * app fields, and the send runs on the thread pool, so the caller never sees the response or any
 * error.
 */
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;
using Windows.ApplicationModel;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System.Profile;
using Windows.Web.Http;
using Windows.Web.Http.Headers;
using unzip.L10N;

namespace unzip.NSDAHelper
{
    public static class DAHelper
    {
        private static HttpClient m_httpClient;

        static DAHelper()
        {
            m_httpClient = new HttpClient();
        }

        private static async Task<HttpResponseMessage> PostAsJsonAsync<T>(Uri uri, T item)
        {
            var json = JsonConvert.SerializeObject(item);
            var content = new HttpStringContent(json);
            content.Headers.ContentType = new HttpMediaTypeHeaderValue("application/json");
            return await m_httpClient.PostAsync(uri, content);
        }

        /// <summary>
        /// nValue is sent through ToString and isPremium as "true" or "false"; an empty label
        /// replaces the single space SendData puts there by default.
        /// </summary>
        public static void PostDAData<T>(string strEvent, T nValue, string strEventLabel = "", bool isPremium = false)
        {
            if (m_httpClient == null)
            {
                // httpClient被关闭了，重新创建一个
                m_httpClient = new HttpClient();
            }

            Uri postURI = new Uri("https://stat.example/2/user/event");
            SendData postDAData = new SendData();
            postDAData.event_category = strEvent;
            postDAData.event_value = nValue.ToString();
            postDAData.event_label = strEventLabel;
            postDAData.event_ispremium = isPremium.ToString().ToLower();

            try
            {
                // Not awaited, so PostDAData returns before the request is sent; the response is
                // disposed once it arrives.
                Task.Run(async () =>
                {
                    try
                    {
                        (await PostAsJsonAsync(postURI, postDAData)).Dispose();
                    }
                    catch (Exception)
                    {
                        // 在lock-down模式下，可能会出现未授权的非法请求。
                        // 对于这种类型的异常直接忽略，并且将httpClient设置为null，在本文件起始位置创建新的
                        m_httpClient.Dispose();
                        m_httpClient = null;
                    }
                });
            }
            catch (Exception)
            {
                // 这里也会因为非法请求而发生异常，捕获异常后直接忽略
            }
        }
    }
}
