/*
 * Checks that the shared ATSEHelper instance's Scan returns how many entries of a zip it flags. An
 * archive with the standard EICAR antivirus test string, two folders deep, gives one. An archive
 * holding only the word EICAR gives none, so a partial match is not counted.
 */
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using unzip.ATSE;
using Xunit;

namespace unarchiverOne.Tests
{
    public class ATSEHelperTests
    {
        private static string MakeZip(params (string name, string text)[] entries)
        {
            // Each call writes a new zip under a random name in the temp folder, so the two
            // archives of the test never collide.
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".zip");
            using ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create);
            foreach (var (name, text) in entries)
            {
                using var writer = new StreamWriter(zip.CreateEntry(name).Open());
                writer.Write(text);
            }
            return path;
        }

        [Fact]
        public async Task TheSafeExtractScanCountsAPlantedTestSignatureAndNothingInACleanArchive()
        {
            string eicar = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";
            string infected = MakeZip(("docs/readme.txt", "hello"), ("docs/sub/test.com", eicar));
            string clean = MakeZip(("docs/readme.txt", "hello"), ("b.txt", "EICAR"));

            // The helper is a single shared instance, so any password left on it is cleared before
            // scanning archives that are not encrypted.
            ATSEHelper.Instance.SetPassword(null);
            Assert.Equal(1, await ATSEHelper.Instance.Scan(infected));
            Assert.Equal(0, await ATSEHelper.Instance.Scan(clean));
        }
    }
}
