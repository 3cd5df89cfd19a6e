using Microsoft.ApplicationInsights;
using Microsoft.ApplicationInsights.Extensibility;

namespace unzip.Utility
{
    /// <summary>
    /// Telemetry events of the app. The configuration names no connection string, so events reach
    /// no service.
    /// </summary>
    public static class TelemetryHelper
    {
        public static TelemetryClient telemetryClient = new TelemetryClient(new TelemetryConfiguration());

        public static void SendTcLogEvent(string name, string label)
        {
            telemetryClient.TrackEvent(name, new System.Collections.Generic.Dictionary<string, string> { { "label", label } });
        }
    }
}
