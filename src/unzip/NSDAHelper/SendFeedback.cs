/*
 * Shapes the JSON feedback body FeedbackHelper posts, with property names used as field names; the
 * constructor sets the app fields and starts the user fields empty for PostFeedbackData to fill.
 */
using System;
using unzip.Common;
using unzip.L10N;

namespace unzip.NSDAHelper
{
    public class SendFeedback
    {
        // App Info
        public string app_name { get; set; }
        public string app_id { get; set; }
        public string app_version { get; set; }
      
        public string user_email { get; set; }
        public string category { get; set; }
        public string feedback_comments { get; set; }
        public SendFeedback()
        {
            app_name = "Unarchiver One for Windows";
            app_version = LocalAppInfo.ApplicationVersion;
            app_id = LocalAppInfo.ApplicationId;
            // Event Info;
            category = "";
            user_email = "";
            feedback_comments = "";
        }
    }
}
