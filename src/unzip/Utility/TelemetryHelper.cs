using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;

namespace unzip.Utility
{
    /// <summary>
    /// Telemetry events of the app. The configuration names no connection string, so events reach
    /// no service. SendTcLogEvent hands usage events to DAHelper.
    /// </summary>
    public static class TelemetryHelper
    {
        public static TelemetryClient telemetryClient = new TelemetryClient(new TelemetryConfiguration());

        public static void SendTcLogEvent(string name, string label)
        {
            NSDAHelper.DAHelper.PostDAData(name, 1, label);
        }
    }
}
