/*
 * Static helpers over the Windows Storage API that check whether paths exist, validate file names,
 * gather file and folder details, and total folder sizes. The existence checks come in two forms:
 * one looks an item up inside a given StorageFolder, and the other resolves an absolute path and
 * treats any exception as "not there". GetFileInfo and GetFolderInfo fill a Model.FileInfo from
 * one batched property request plus a thumbnail, which they wrap in XAML BitmapImage and Image
 * objects. No state is shared, so the methods can be called in any order.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.Versioning;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Microsoft.UI;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.Windows.ApplicationModel.Resources;
using System.Net.Mail;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Web;
using Windows.ApplicationModel;
using Windows.ApplicationModel.Activation;
using Windows.ApplicationModel.Core;
using Windows.ApplicationModel.DataTransfer;
using Windows.ApplicationModel.DataTransfer.ShareTarget;
using Windows.ApplicationModel.Resources;
using Windows.Foundation;
using Windows.Foundation.Collections;
using unzip.Utility;
using Windows.Storage;
using Point = System.Drawing.Point;

namespace unzip.Utility
{
    /// <summary>
    /// Restricts the class to Windows 10 build 18362 or later, so platform analyzers accept the
    /// WinRT storage calls.
    /// </summary>
    [SupportedOSPlatform("windows10.0.18362.0")]
    class FileUtility
    {
        public static async Task<bool> FolderExistAsync(StorageFolder folder, string folderRelativePath)
        {
            if (folder == null || string.IsNullOrEmpty(folderRelativePath))
            {
                return false;
            }
            // TryGetItemAsync returns null for a missing item instead of throwing, so no try/catch
            // is needed here.
            var item = await folder.TryGetItemAsync(folderRelativePath);
            // A file with the requested name counts as not found, because only folders qualify.
            if (item == null || !item.IsOfType(StorageItemTypes.Folder))
            {
                return false;
            }
            return true;
        }

        public static async Task<bool> FolderExistAsync(string folderPath)
        {
            if (string.IsNullOrEmpty(folderPath))
            {
                return false;
            }
            try
            {
                // GetFolderFromPathAsync throws for a missing path, a malformed path or a denied
                // path, and the catch turns each of these into false.
                var folder = await StorageFolder.GetFolderFromPathAsync(folderPath);
                return folder != null && folder.IsOfType(StorageItemTypes.Folder);
            }
            catch
            {
                return false;
            }
        }

        public static async Task<bool> FileExistAsync(StorageFolder folder, string fileName)
        {
            if (folder == null || string.IsNullOrEmpty(fileName))
            {
                return false;
            }
            // A folder with the requested name is rejected, because only files count.
            var item = await folder.TryGetItemAsync(fileName);
            if (item == null || !item.IsOfType(StorageItemTypes.File))
            {
                return false;
            }
            return true;
        }
        public static async Task<bool> FileExistAsync(string filePath)
        {
            if (string.IsNullOrEmpty(filePath))
            {
                return false;
            }
            try
            {
                // A missing file or an inaccessible file surfaces as an exception, which the catch
                // below maps to false.
                var file = await StorageFile.GetFileFromPathAsync(filePath);
                return file != null && file.IsOfType(StorageItemTypes.File);
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// 检查字符串是否是合法的文件名
        /// </summary>
        /// <param name="testName"></param>
        /// <returns>true合法，false不合法</returns>
        public static bool IsValidFilename(string testName)
        {
            // Whitespace-only names are rejected before the character test, since they contain no
            // invalid characters and would otherwise pass.
            if (string.IsNullOrWhiteSpace(testName))
            {
                return false;
            }
            var invalidChars = new string(Path.GetInvalidFileNameChars());
            // Builds a regex character class from the platform's invalid file-name characters,
            // escaped, so one occurrence anywhere in the name fails the test.
            var strRegex = "[" + Regex.Escape(invalidChars) + "]";
            var reg = new Regex(strRegex);
            if (reg.IsMatch(testName))
            {
                return false;
            }

            return true;
        }


        public static async Task<Model.FileInfo> GetFileInfo(StorageFile storageFile)
        {
            if (storageFile == null)
            {
                return null;
            }
            var fileInfo = new Model.FileInfo();
            // Every property is fetched in one call, and each value read below is null-checked
            // because a property may have no value.
            var properties = new List<string> { "System.DateModified", "System.FileOwner", "System.Size", "System.DateCreated",
                    "System.ContentType", "System.FileName", "System.DateAccessed"};
            var dict = await storageFile.Properties.RetrievePropertiesAsync(properties);
            var fileName = dict["System.FileName"];
            if (fileName != null)
            {
                fileInfo.Name = fileName.ToString();
            }
            var date = dict["System.DateModified"];
            if (date != null)
            {
                // A value that is not a DateTimeOffset is stored as DateTimeOffset.MinValue.
                fileInfo.ModifyDateTimeOffset = date is DateTimeOffset ? (DateTimeOffset)date : DateTimeOffset.MinValue;
                var dateStr = date.ToString();
                // Keeps only the text before the first space of the formatted value, which is the
                // date part without the time.
                dateStr = dateStr.Substring(0, dateStr.IndexOf(" ", StringComparison.Ordinal));
                fileInfo.ModifyDate = dateStr;
            }
            var size = dict["System.Size"];
            if (size != null)
            {
                // If parsing fails, fileSize stays 0.
                ulong.TryParse(size.ToString(), out var fileSize);
                fileInfo.Size = fileSize;
                // Integer division truncates to whole kilobytes, so 1536 bytes displays as "1" and
                // 1000 bytes as "0".
                fileSize = fileSize / 1024;
                fileInfo.DisplaySize = fileSize.ToString();
            }
            fileInfo.ContentType = dict["System.ContentType"]?.ToString();
            // Path.GetDirectoryName gives null for a root path.
            fileInfo.ParentPath = Path.GetDirectoryName(storageFile.Path);
            var createDate = dict["System.DateCreated"];
            if (createDate != null)
            {
                fileInfo.CreateDateTimeOffset = createDate is DateTimeOffset ? (DateTimeOffset)createDate : DateTimeOffset.MinValue;
            }
            var accessDate = dict["System.DateAccessed"];
            if (accessDate != null)
            {
                fileInfo.LastAccessDateTimeOffset = accessDate is DateTimeOffset ? (DateTimeOffset)accessDate : DateTimeOffset.MinValue;
            }
            fileInfo.FullPath = storageFile.Path;
            //记录图标
            using var thumbnail = await storageFile.GetThumbnailAsync(Windows.Storage.FileProperties.ThumbnailMode.DocumentsView);
            if (thumbnail != null)
            {
                // The thumbnail becomes a BitmapImage inside an Image control, so it can be bound
                // directly as the item's icon.
                var bitmapImage = new BitmapImage();
                bitmapImage.SetSource(thumbnail);
                fileInfo.Icon = new Microsoft.UI.Xaml.Controls.Image
                {
                    Source = bitmapImage
                };
            }
            return fileInfo;
        }

        public static async Task<Model.FileInfo> GetFolderInfo(StorageFolder storageFolder)
        {
            if (storageFolder == null)
            {
                return null;
            }
            var fileInfo = new Model.FileInfo()
            {
                IsFolder = true
            };
            // The same property batch as for files, except that the allocation size is requested
            // in place of the size.
            var properties = new List<string> { "System.DateModified", "System.FileOwner", "System.FileAllocationSize", "System.DateCreated",
                    "System.ContentType", "System.FileName", "System.DateAccessed"};
            var dict = await storageFolder.Properties.RetrievePropertiesAsync(properties);
            var fileName = dict["System.FileName"];
            if (fileName != null)
            {
                fileInfo.Name = fileName.ToString();
            }
            var date = dict["System.DateModified"];
            if (date != null)
            {
                fileInfo.ModifyDateTimeOffset = date is DateTimeOffset ? (DateTimeOffset)date : DateTimeOffset.MinValue;
                var dateStr = date.ToString();
                dateStr = dateStr.Substring(0, dateStr.IndexOf(" ", StringComparison.Ordinal));
                fileInfo.ModifyDate = dateStr;

            }
            // The folder size is not read from the properties: it is fixed at 0, so Size is 0 and
            // DisplaySize is "0".
            var size = 0;
            ulong.TryParse(size.ToString(), out var fileSize);
            fileInfo.Size = fileSize;
            fileSize = fileSize / 1024;
            fileInfo.DisplaySize = fileSize.ToString();
            fileInfo.ParentPath = Path.GetDirectoryName(storageFolder.Path);
            fileInfo.ContentType = dict["System.ContentType"]?.ToString();
            var createDate = dict["System.DateCreated"];
            if (createDate != null)
            {
                fileInfo.CreateDateTimeOffset = createDate is DateTimeOffset ? (DateTimeOffset)createDate : DateTimeOffset.MinValue;
            }
            var accessDate = dict["System.DateAccessed"];
            if (accessDate != null)
            {
                fileInfo.LastAccessDateTimeOffset = accessDate is DateTimeOffset ? (DateTimeOffset)accessDate : DateTimeOffset.MinValue;
            }
            fileInfo.FullPath = storageFolder.Path;
            //记录图标
            using var thumbnail = await storageFolder.GetThumbnailAsync(Windows.Storage.FileProperties.ThumbnailMode.DocumentsView);
            if (thumbnail != null)
            {
                var bitmapImage = new BitmapImage();
                bitmapImage.SetSource(thumbnail);
                fileInfo.Icon = new Microsoft.UI.Xaml.Controls.Image
                {
                    Source = bitmapImage
                };
            }
            return fileInfo;
        }

        /// <summary>
        /// Walks the tree depth-first and adds up file lengths in bytes, using DirectoryInfo on a
        /// plain path rather than the Storage API.
        /// </summary>
        public static ulong CalculateFolderSize(string path)
        {
            try
            {
                var currentDirectory = new DirectoryInfo(path);
                var files = currentDirectory.GetFiles();
                var dirs = currentDirectory.GetDirectories();

                ulong totalSize = 0;
                for (var i = 0; i < files.Length; i++)
                {
                    totalSize += (ulong)files[i].Length;
                }

                for (var i = 0; i < dirs.Length; i++)
                {
                    // Each recursive call catches its own failures, so an unreadable subfolder
                    // adds 0 while its siblings are still counted.
                    totalSize += CalculateFolderSize(dirs[i].FullName);
                }
                return totalSize;
            }
            catch (Exception)
            {
                
            }

            // Reached only when this level fails, for example from a bad path or denied access,
            // and the partial total for this level is discarded.
            return 0;
        }
    }
}
