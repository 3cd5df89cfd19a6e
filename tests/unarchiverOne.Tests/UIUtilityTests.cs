/*
 * Checks that UIUtility.FormatProgressBarFileInfo leaves names within head plus tail plus three
 * characters untouched and cuts longer ones.
 */
using unzip.Utility;
using Xunit;

namespace unarchiverOne.Tests
{
    public class UIUtilityTests
    {
        [Fact]
        public void FileInfoIsShortenedToHeadDotsTailOnlyPastTheThreshold()
        {
            // 10 + 15 + 3 = 28: a name of 28 characters fits, one of 29 is cut to 28.
            string fits = "abcdefghij" + "KLM" + "nopqrstuvwxyz12";
            Assert.Equal(fits, UIUtility.FormatProgressBarFileInfo(fits, 10, 15));

            string tooLong = "abcdefghij" + "KLMN" + "nopqrstuvwxyz12";
            // The middle KLMN is replaced by the three dots, leaving 28 characters.
            Assert.Equal("abcdefghij...nopqrstuvwxyz12", UIUtility.FormatProgressBarFileInfo(tooLong, 10, 15));
        }
    }
}
