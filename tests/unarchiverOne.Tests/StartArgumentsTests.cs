using unzip;
using Xunit;

namespace unarchiverOne.Tests
{
    public class StartArgumentsTests
    {
        [Theory]
        [InlineData("Open", OperationParam.Open)]
        [InlineData("extract", OperationParam.Extract)]
        [InlineData("COMPRESS", OperationParam.Compress)]
        [InlineData("compressHere", OperationParam.CompressHere)]
        [InlineData("ExtractHere", OperationParam.ExtractHere)]
        public void FirstArgumentNamesTheOperationInAnyCaseAndTheOthersArePaths(string name, OperationParam expected)
        {
            var (operation, paths) = App.ParseStartArguments(new[] { name, @"C:\a b\one.zip", @"D:\two.7z" });

            Assert.Equal(expected, operation);
            Assert.Equal(new[] { @"C:\a b\one.zip", @"D:\two.7z" }, paths);
        }

        [Fact]
        public void NoArgumentOpensTheMainWindow()
        {
            var (operation, paths) = App.ParseStartArguments(new string[0]);

            Assert.Equal(OperationParam.Open, operation);
            Assert.Empty(paths);
        }

        [Theory]
        [InlineData("Unpack")]
        [InlineData("2")]
        [InlineData(@"C:\one.zip")]
        public void AnUnknownOperationOpensTheMainWindow(string name)
        {
            var (operation, paths) = App.ParseStartArguments(new[] { name, @"C:\two.zip" });

            Assert.Equal(OperationParam.Open, operation);
            Assert.Empty(paths);
        }

        [Fact]
        public void AnOperationWithoutPathsOpensTheMainWindow()
        {
            var (operation, paths) = App.ParseStartArguments(new[] { "ExtractHere" });

            Assert.Equal(OperationParam.Open, operation);
            Assert.Empty(paths);
        }
    }
}
