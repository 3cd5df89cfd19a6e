/*
 * Checks how AppConfig.Load combines the shipped Assets/AppConfig.xml with the settings that
 * CommConfigHelper reads. The shipped rating thresholds must be positive and must let the prompt
 * show. A value stored before loading keeps its stored value.
 */
using System;
using System.IO;
using unzip.Common;
using Xunit;

namespace unarchiverOne.Tests
{
    public class AppConfigTests
    {
        public AppConfigTests()
        {
            // xUnit builds a new instance for each test, so every test starts with empty settings
            // and zero counters.
            TestSettings.Clear();
        }

        [Fact]
        public void TheShippedStartUpSettingsLetTheRatingPromptShowAfterTheConfiguredSuccesses()
        {
            AppConfig.Load(Path.Combine(AppContext.BaseDirectory, "Assets", "AppConfig.xml"));
            CommConfigHelper.AddCfgNewKey("LastAppVersion", CommConfigHelper.ApplicationVersion);
            int threshold = CommConfigHelper.GetCfgKeyValue("RateTimeThreshold", -1);
            int days = CommConfigHelper.GetCfgKeyValue("RateDateThreshold", -1);
            Assert.True(threshold > 0 && days > 0);

            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(true);
            // With no prompt shown yet, two successes are enough, the same rule
            // CommConfigHelperTests checks with fixed thresholds.
            Assert.True(CommConfigHelper.IsNeedShowRateNew());

            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Close);
            // The prompt is marked as closed and dated one day past the day threshold, so only the
            // success count can still hold it back. The loop brings the count up to the threshold,
            // which is not yet enough; the count has to pass it. For a threshold of 3, a count of
            // 3 gives false and 4 gives true.
            CommConfigHelper.SetCfgKeyValue_Force("LastShowRateDialog", DateTime.Now.AddDays(-days - 1).ToString());
            while (CommConfigHelper.GetCfgKeyValue("unCompressSuccessCount", 0) < threshold)
            {
                CommConfigHelper.SetUncompressResult(true);
            }
            Assert.False(CommConfigHelper.IsNeedShowRateNew());
            CommConfigHelper.SetUncompressResult(true);
            Assert.True(CommConfigHelper.IsNeedShowRateNew());
        }

        [Fact]
        public void AStoredValueWinsOverTheShippedOne()
        {
            // Stored before Load, this false survives the load. RateMinVersion, never stored,
            // takes the shipped 1.0.0.0.
            CommConfigHelper.AddCfgNewKey("IsRateEnable", false);
            AppConfig.Load(Path.Combine(AppContext.BaseDirectory, "Assets", "AppConfig.xml"));
            Assert.False(CommConfigHelper.GetCfgKeyValue("IsRateEnable", true));
            Assert.Equal("1.0.0.0", CommConfigHelper.GetCfgKeyValue("RateMinVersion", ""));
        }
    }
}
