/*
 * Posts user feedback as JSON through a shared HttpClient in a background task that the caller
 * does not await. SendFeedback supplies the app name, version and id, and PostFeedbackData fills
 * in the email, comment text and category; the server's response is disposed unread.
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
    public static class FeedbackHelper
    {
        /// <summary>
        /// Created in the static constructor and replaced by PostFeedbackData after a failed send
        /// disposes and clears it.
        /// </summary>
        private static HttpClient m_httpClient;

        static FeedbackHelper()
        {
            m_httpClient = new HttpClient();
        }

        private static async Task<HttpResponseMessage> PostAsJsonAsync<T>(Uri uri, T item)
        {
            var json = JsonConvert.SerializeObject(item);
            var content = new HttpStringContent(json);
            // The content type is replaced with application/json so the body is not sent as plain
            // text.
            content.Headers.ContentType = new HttpMediaTypeHeaderValue("application/json");
            return await m_httpClient.PostAsync(uri, content);
        }

        /// <summary>
        /// comments is sent through ToString as the comment text. The category defaults to "Unknown",
        /// and the caller gets no result.
        /// </summary>
        public static void PostFeedbackData<T>(string user_mail, T comments, string category = "Unknown")
        {
            if (m_httpClient == null)
            {
                // httpClient被关闭了，重新创建一个
                m_httpClient = new HttpClient();
            }

            Uri postURI = new Uri("https://api.example/1/userFeedback/form");
            SendFeedback feedback = new SendFeedback();
            feedback.user_email = user_mail;
            feedback.feedback_comments = comments.ToString();
            feedback.category = category;

            try
            {
                // Runs off the calling thread; any failure there is swallowed, so an unreachable
                // server costs the caller only the lost feedback.
                Task.Run(async () =>
                {
                    try
                    {
                        (await PostAsJsonAsync(postURI, feedback)).Dispose();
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
