using System;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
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

        public string DisplayName => unarchiverOne.View.helper.ResourceConstant.AppDisplayName;

        public Architecture Architecture => RuntimeInformation.ProcessArchitecture;

        private Task<StorageFolder> temporaryFolder, localCacheFolder;

        // Each folder is resolved once; later awaits complete at once (a drag start must set its
        // data before it returns).
        public Task<StorageFolder> TemporaryFolder => temporaryFolder ??= Folder("TempState");

        public Task<StorageFolder> LocalCacheFolder => localCacheFolder ??= Folder("LocalCache");

        private static Task<StorageFolder> Folder(string name)
        {
            return StorageFolder.GetFolderFromPathAsync(Directory.CreateDirectory(Path.Combine(DataPath, name)).FullName).AsTask();
        }
    }
}
