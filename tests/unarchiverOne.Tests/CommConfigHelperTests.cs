/*
 * Exercises the counters that CommConfigHelper stores and the rules deciding when the rating
 * prompt and the file-association window show. Also checks that LocalSetting reads values back
 * with their types and that FormatHelper recognises extensions. Values are seeded with
 * AddCfgNewKey and overwritten with SetCfgKeyValue_Force. The success counters grow through
 * SetUncompressResult and SetCompressResult.
 */
using System;
using System.Globalization;
using unzip.Common;
using Xunit;

namespace unarchiverOne.Tests
{
    public class CommConfigHelperTests
    {
        public CommConfigHelperTests()
        {
            // xUnit creates a new instance for each test, so every test begins with nothing
            // stored.
            TestSettings.Clear();
        }

        /// <summary>
        /// The state in which the rating prompt may show: enabled, inside the version range.
        /// </summary>
        private static void EnableRating(string min = "1.0.0.0", string max = "2.0.0.0")
        {
            CommConfigHelper.AddCfgNewKey("IsRateEnable", true);
            CommConfigHelper.AddCfgNewKey("RateMinVersion", min);
            CommConfigHelper.AddCfgNewKey("RateMaxVersion", max);
            CommConfigHelper.AddCfgNewKey("LastAppVersion", CommConfigHelper.ApplicationVersion);
            // A count threshold of 3 and a day threshold of 7. In the tests below, a prompt 8 days
            // back passes the day check and one 2 days back does not.
            CommConfigHelper.AddCfgNewKey("RateTimeThreshold", 3);
            CommConfigHelper.AddCfgNewKey("RateDateThreshold", 7);
        }

        [Fact]
        public void RatePromptShowsAfterTheSecondSuccessWhenNeverShown()
        {
            EnableRating();
            CommConfigHelper.SetUncompressResult(true);
            Assert.False(CommConfigHelper.IsNeedShowRateNew());
            // One success is not enough, but a second one passes. The second is a compress
            // success, so both kinds of success count together.
            CommConfigHelper.SetCompressResult(true);
            Assert.True(CommConfigHelper.IsNeedShowRateNew());
        }

        [Fact]
        public void RatePromptStaysHiddenOutsideTheVersionRangeOrWhenDisabled()
        {
            EnableRating("3.0.0.0", "4.0.0.0");
            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(true);
            Assert.False(CommConfigHelper.IsNeedShowRateNew());

            TestSettings.Clear();
            EnableRating();
            CommConfigHelper.SetCfgKeyValue("IsRateEnable", false);
            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(true);
            Assert.False(CommConfigHelper.IsNeedShowRateNew());
        }

        [Fact]
        public void RatePromptWaitsForTheDayThresholdThenTheCountAndResetsTheCounters()
        {
            EnableRating();
            // Marking the prompt as closed makes the day threshold and the count threshold apply.
            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Close);
            // Four successes are one more than the count threshold of 3.
            for (int i = 0; i < 4; i++)
            {
                CommConfigHelper.SetUncompressResult(true);
            }

            CommConfigHelper.SetCfgKeyValue_Force("LastShowRateDialog", DateTime.Now.AddDays(-2).ToString());
            // Two days is under the 7-day threshold, so the prompt stays hidden even though the
            // count is enough.
            Assert.False(CommConfigHelper.IsNeedShowRateNew());

            CommConfigHelper.SetCfgKeyValue_Force("LastShowRateDialog", DateTime.Now.AddDays(-8).ToString());
            Assert.True(CommConfigHelper.IsNeedShowRateNew());
            // Showing the prompt sets the success counter back to 0, which is why three new
            // successes are not enough afterwards.
            Assert.Equal(0, CommConfigHelper.GetCfgKeyValue("unCompressSuccessCount", -1));

            // Three successes are not more than the threshold of three.
            for (int i = 0; i < 3; i++)
            {
                CommConfigHelper.SetCompressResult(true);
            }
            Assert.False(CommConfigHelper.IsNeedShowRateNew());
        }

        [Fact]
        public void ARateAnswerStopsThePromptAndSurvivesAReset()
        {
            EnableRating();
            // A Rate answer keeps the prompt hidden even after the two successes that would
            // otherwise show it.
            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Rate);
            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(true);
            Assert.False(CommConfigHelper.IsNeedShowRateNew());

            // ResetConfig sets the counters to 0 but keeps a Rate answer.
            CommConfigHelper.ResetConfig();
            Assert.Equal(RateAction.Rate, CommConfigHelper.GetCfgKeyValue("RateAction", RateAction.None));
            Assert.Equal(0, CommConfigHelper.GetCfgKeyValue("unCompressSuccessCount", -1));

            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Close);
            CommConfigHelper.ResetConfig();
            // The default is -1, so reading 0 shows that ResetConfig stored 0 in place of Close
            // rather than removing the key.
            Assert.Equal(0, CommConfigHelper.GetCfgKeyValue("RateAction", -1));
        }

        [Fact]
        public void ResultCountersCountSuccessesAndFailuresApart()
        {
            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(false);
            CommConfigHelper.SetUncompressResult(false);
            CommConfigHelper.SetCompressResult(true);
            CommConfigHelper.SetCompressResult(false);

            Assert.Equal(1, CommConfigHelper.GetCfgKeyValue("unCompressSuccessCount", 0));
            Assert.Equal(2, CommConfigHelper.GetCfgKeyValue("unCompressFailedCount", 0));
            Assert.Equal(1, CommConfigHelper.GetCfgKeyValue("compressSuccessCount", 0));
            Assert.Equal(1, CommConfigHelper.GetCfgKeyValue("compressFailedCount", 0));
            // This counter adds one compress success and one uncompress success, giving 2.
            // Failures do not add to it.
            Assert.Equal(2, CommConfigHelper.GetCfgKeyValue("OpSuccKeyForFileExt", 0));
        }

        [Fact]
        public void FileAssociationWindowShowsFirstThenWaitsForDaysAndOperations()
        {
            // With nothing stored, the window shows on the first call.
            Assert.True(CommConfigHelper.IsNeedFileExtDlg());

            CommConfigHelper.AddCfgNewKey("FileExtDlgMaxDisplayTimes", 3);
            CommConfigHelper.AddCfgNewKey("FileExtTimesThreshold", 2);
            CommConfigHelper.AddCfgNewKey("FileExtDateThreshold", 5);
            // One display is recorded as happening now, and two operations meet the threshold of
            // 2. Zero days have passed, so the window stays hidden.
            CommConfigHelper.IncrementCfgKeyValue("FileExtDlgDisplayTimes");
            CommConfigHelper.SetCfgKeyValue_Force("LastShowFileExtWindow", DateTime.Now.ToString());
            CommConfigHelper.SetUncompressResult(true);
            CommConfigHelper.SetUncompressResult(true);
            Assert.False(CommConfigHelper.IsNeedFileExtDlg());

            // Six days is more than the 5-day threshold, so the window shows.
            CommConfigHelper.SetCfgKeyValue_Force("LastShowFileExtWindow", DateTime.Now.AddDays(-6).ToString());
            Assert.True(CommConfigHelper.IsNeedFileExtDlg());
            // The operations counted are used up by showing it.
            Assert.False(CommConfigHelper.IsNeedFileExtDlg());
        }

        [Fact]
        public void ValuesReadBackWithTheirTypeAfterASave()
        {
            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Feedback);
            CommConfigHelper.SetCfgKeyValue_Force("IsRateEnable", true);
            CommConfigHelper.SetCfgKeyValue_Force("RateTimeThreshold", 4);

            // A new LocalSetting reads the saved data again. Each value keeps its own type (enum,
            // bool, int) and does not come back as text.
            var reloaded = new LocalSetting();
            Assert.Equal(RateAction.Feedback, reloaded.Values["RateAction"]);
            Assert.Equal(true, reloaded.Values["IsRateEnable"]);
            Assert.Equal(4, reloaded.Values["RateTimeThreshold"]);
        }

        [Fact]
        public void UncompressFormatsAreKnownByExtensionInAnyCase()
        {
            Assert.True(FormatHelper.IsUncompressSupportFormat(".ZIP"));
            Assert.True(FormatHelper.IsUncompressSupportFormat(".7z"));
            // The numbered first part of a split archive, .001, counts as supported. Null gives
            // false rather than an exception.
            Assert.True(FormatHelper.IsUncompressSupportFormat(".001"));
            Assert.False(FormatHelper.IsUncompressSupportFormat(".txt"));
            Assert.False(FormatHelper.IsUncompressSupportFormat(null));

            // Under a culture with its own casing, "I" still lowers to "i".
            CultureInfo culture = CultureInfo.CurrentCulture;
            // The Turkish culture lowers "I" to a dotless i, so a culture-sensitive lowering of
            // ".ZIP" would not match ".zip".
            CultureInfo.CurrentCulture = new CultureInfo("tr-TR");
            try
            {
                Assert.True(FormatHelper.IsUncompressSupportFormat(".ZIP"));
            }
            finally
            {
                // The culture is restored in finally so later tests on the same thread see their
                // usual casing.
                CultureInfo.CurrentCulture = culture;
            }
        }
    }
}
