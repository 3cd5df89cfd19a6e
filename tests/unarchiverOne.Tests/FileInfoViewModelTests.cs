/*
 * Checks that RenameInfoByName on an empty list returns false and adds no row.
 */
using unzip.Model;
using Xunit;

namespace unarchiverOne.Tests
{
    public class FileInfoViewModelTests
    {
        [Fact]
        public void RenamingANameNoRowHasChangesNothing()
        {
            FileInfoViewModel list = new FileInfoViewModel();

            Assert.False(list.RenameInfoByName("missing.txt", "new.txt"));
            Assert.Empty(list.Infos);
        }
    }
}
