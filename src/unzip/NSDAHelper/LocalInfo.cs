/*
 * Captures the device family, OS version, package architecture and device manufacturer and model
 * once, when the class is first used, as read-only strings for the analytics payloads.
 */
using Windows.ApplicationModel;
using Windows.Security.ExchangeActiveSyncProvisioning;
using Windows.System.Profile;
using unzip.Common;

namespace unzip.NSDAHelper
{
    public static class LocalInfo
    {
        public static string SystemFamily { get; }

        public static string SystemVersion { get; }

        public static string SystemArchitecture { get; }

        public static string DeviceManufacturer { get; }

        public static string DeviceModel { get; }

        static LocalInfo()
        {

            SystemFamily = AnalyticsInfo.VersionInfo.DeviceFamily;
            // DeviceFamilyVersion is a decimal string packing four 16-bit parts into 64 bits,
            // major in the top 16; for example 2814751014977537 is 10 << 48 | 19041 << 16 | 1,
            // which formats as 10.0.19041.1.
            ulong version = ulong.Parse(AnalyticsInfo.VersionInfo.DeviceFamilyVersion);
            ulong major = (version & 0xFFFF000000000000L) >> 48;
            ulong minor = (version & 0x0000FFFF00000000L) >> 32;
            ulong build = (version & 0x00000000FFFF0000L) >> 16;
            ulong revision = (version & 0x000000000000FFFFL);
            SystemVersion = string.Format("{0}.{1}.{2}.{3}", major, minor, build, revision);
            SystemArchitecture = ThisPackage.Instance.Architecture.ToString();

            EasClientDeviceInformation deviceInfo = new EasClientDeviceInformation();
            DeviceManufacturer = deviceInfo.SystemManufacturer;
            DeviceModel = deviceInfo.SystemProductName;

        }
    }

}
