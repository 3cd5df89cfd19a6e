/*
 * Checks that FileUtility.CalculateFolderSize adds up files at every depth of a folder tree and
 * gives 0 for a folder that does not exist.
 */
using System;
using System.IO;
using unzip.Utility;
using Xunit;

namespace unarchiverOne.Tests
{
    public class FileUtilityTests
    {
        [Fact]
        public void CalculateFolderSizeSumsTheFilesOfNestedFolders()
        {
            string root = Path.Combine(Path.GetTempPath(), "unarchiverOne.Tests", Guid.NewGuid().ToString());
            Directory.CreateDirectory(Path.Combine(root, "a", "b"));
            File.WriteAllBytes(Path.Combine(root, "top.bin"), new byte[10]);
            File.WriteAllBytes(Path.Combine(root, "a", "mid.bin"), new byte[200]);
            File.WriteAllBytes(Path.Combine(root, "a", "b", "deep.bin"), new byte[3000]);
            try
            {
                // 10 + 200 + 3000 = 3210 bytes, across three levels of folders.
                Assert.Equal(3210UL, FileUtility.CalculateFolderSize(root));
                // A folder that cannot be read counts as 0.
                Assert.Equal(0UL, FileUtility.CalculateFolderSize(Path.Combine(root, "missing")));
            }
            finally
            {
                // The temp tree is removed in finally, so it is deleted even when an assertion
                // fails.
                Directory.Delete(root, true);
            }
        }
    }
}
