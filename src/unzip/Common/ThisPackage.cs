using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Windows.Foundation;
using Windows.Storage;

namespace unzip.Common
{
    /// <summary>
    /// What Package.Current gives a packaged app, for this unpackaged one: version, name,
    /// architecture and the app's own folders under the user's local application data.
    /// </summary>
    public class ThisPackage
    {
        public static ThisPackage Instance { get; } = new ThisPackage();

        public static string DataPath => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "unarchiverOne");

        public Version Version => Assembly.GetExecutingAssembly().GetName().Version;

        public string DisplayName => Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyProductAttribute>().Product;

        public Architecture Architecture => RuntimeInformation.ProcessArchitecture;

        public IAsyncOperation<StorageFolder> TemporaryFolder => Folder("TempState");

        public IAsyncOperation<StorageFolder> LocalCacheFolder => Folder("LocalCache");

        private static IAsyncOperation<StorageFolder> Folder(string name)
        {
            return StorageFolder.GetFolderFromPathAsync(Directory.CreateDirectory(Path.Combine(DataPath, name)).FullName);
        }
    }
}
