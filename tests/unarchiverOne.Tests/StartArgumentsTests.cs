/*
 * Checks App.ParseStartArguments. The first argument names an OperationParam, matched in any case,
 * and the remaining arguments are paths. Input it cannot use falls back to Open with no paths.
 */
using unzip;
using Xunit;

namespace unarchiverOne.Tests
{
    public class StartArgumentsTests
    {
        [Fact]
        public void FirstArgumentNamesTheOperationInAnyCaseAndTheOthersArePaths()
        {
            // Paths that contain spaces come through as single, unchanged arguments.
            var (operation, paths) = App.ParseStartArguments(new[] { "compressHERE", @"C:\a b\one.zip", @"D:\two.7z" });

            Assert.Equal(OperationParam.CompressHere, operation);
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
        public void AnUnknownOperationOpensTheMainWindow(string name)
        {
            // A number such as "2" is refused just like an unknown name, and the paths are dropped
            // with it.
            var (operation, paths) = App.ParseStartArguments(new[] { name, @"C:\two.zip" });

            Assert.Equal(OperationParam.Open, operation);
            Assert.Empty(paths);
        }

        [Fact]
        public void AnOperationWithoutPathsOpensTheMainWindow()
        {
            // An operation alone is not enough; without any paths the result is Open.
            var (operation, paths) = App.ParseStartArguments(new[] { "ExtractHere" });

            Assert.Equal(OperationParam.Open, operation);
            Assert.Empty(paths);
        }
    }
}
