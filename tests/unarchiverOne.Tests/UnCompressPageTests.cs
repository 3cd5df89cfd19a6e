/*
 * Checks that UnCompressPage spots a later volume of a split archive and maps it to the first
 * volume, and rejects near-miss names.
 */
using unzip;
using Xunit;

namespace unarchiverOne.Tests
{
    public class UnCompressPageTests
    {
        [Fact]
        public void AVolumeOfASplitArchiveIsOpenedFromItsFirstVolume()
        {
            Assert.True(UnCompressPage.IsSplitType(@"C:\a\photos.zip.003"));
            Assert.Equal(@"C:\a\photos.zip.001", UnCompressPage.HandleSplitArchivePath(@"C:\a\photos.zip.003"));
            Assert.True(UnCompressPage.IsSplitType(@"C:\a\photos.part02.rar"));
            Assert.Equal(@"C:\a\photos.part01.rar", UnCompressPage.HandleSplitArchivePath(@"C:\a\photos.part02.rar"));

            // Neither a .010 suffix nor a "partial" name counts as a split volume.
            Assert.False(UnCompressPage.IsSplitType(@"C:\a\photos.zip.010"));
            Assert.False(UnCompressPage.IsSplitType(@"C:\a\photos.partial.rar"));
            // A path that is not split comes back unchanged.
            Assert.Equal(@"C:\a\photos.zip", UnCompressPage.HandleSplitArchivePath(@"C:\a\photos.zip"));
        }
    }
}
