/*
 * Shapes one analytics event as the JSON body DAHelper posts; the property names become the
 * serialized field names, so renaming one changes what is sent.
 */
using System;
using unzip.L10N;

namespace unzip.NSDAHelper
{
    public class SendData
    {
        // User Info
        public String user_UUID { get; set; }

        // App Info
        public String app_name { get; set; }
        public String app_version { get; set; }
        public String mac_os_version { get; set; }
        public String mac_identifier_model { get; set; }
        public String user_language { get; set; }
        // Event Info;
        public String event_category { get; set; }
        public String event_value { get; set; }
        public String event_label { get; set; }
        public String event_ispremium { get; set; }

        /// <summary>
        /// Fills the user, app and system fields from DeviceInfo, LocalAppInfo and LocalInfo, and
        /// leaves the event fields at placeholders that PostDAData overwrites.
        /// </summary>
        public SendData()
        {
            DeviceInfo deviceInfo = DeviceInfo.Instance;
            user_UUID = deviceInfo.Id;

            app_name = LocalAppInfo.ApplicationName;
            app_version = LocalAppInfo.ApplicationVersion;

            // The field names stay as they are while the values are Windows data: the OS version
            // string and the package architecture.
            mac_os_version = LocalInfo.SystemVersion;
            mac_identifier_model = LocalInfo.SystemArchitecture;
            user_language = L10nHelper.GetCurLanguages();

            event_category = "Unknown";
            event_value = "0";
            event_label = " ";
            event_ispremium = "false";
        }
    }
}
