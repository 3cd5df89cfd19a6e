using unzip.Common;

namespace unzip.NSDAHelper
{
    /// <summary>
    /// The device's id for usage data: the GUID that CommConfigHelper keeps.
    /// </summary>
    public class DeviceInfo
    {
        public static DeviceInfo Instance { get; } = new DeviceInfo();

        public string Id => CommConfigHelper.GetGuid();
    }
}
