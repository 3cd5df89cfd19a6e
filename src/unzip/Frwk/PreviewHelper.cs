/*
 * Opens archive entries, files and folders in the apps Windows associates with them, turning every
 * failure or exception into PreviewHelperResult.Failed instead of throwing. PreviewAsync extracts
 * one entry into the temporary folder, asks for a password once if the archive needs one, and then
 * launches the extracted file. The other two methods launch an existing file or folder directly,
 * and ClearPreviewTempFolder deletes the preview directory under the local cache folder.
 */
using System;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.System;
using unzip.Intermediate;
using unzip.Model;
using SevenZipRT;
using ExtractArchiveResult = SevenZipRT.ExtractArchiveResult;
using Windows.UI.Core;
using unzip.Utility;
using unzip.Common;
using Windows.Security.Credentials;
using unzip.View;

namespace unzip.Frwk
{
  [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public class PreviewHelper
    {
        /// <summary>
        /// Extracts only the entry whose ID is given, with paths resolved against
        /// curDisplayFolderPath, and reports WrongPassword separately so the caller can react to
        /// it.
        /// </summary>
        public static async Task<PreviewHelperResult> PreviewAsync(Archive archive, string curDisplayFolderPath, ArchiveTreeViewItem previewFileInfo)
        {
            if (archive == null || previewFileInfo == null)
            {
                return PreviewHelperResult.Failed;
            }
            try
            {
                if (previewFileInfo.Size < 0)
                //the item is a folder
                {
                    return PreviewHelperResult.Failed;
                }
                else
                {
                    StorageFolder tmpFolder = await ThisPackage.Instance.TemporaryFolder;

                    uint[] indexArray = new uint[1] {previewFileInfo.ID};
                    CustomConfigInfo configInfo = new CustomConfigInfo();
                    configInfo.IsNeedCreateParentFolder = false;
                    // With overwrite and auto-rename off, a copy already present in the temporary
                    // folder is reported as FileExisted and reused below.
                    configInfo.IsOverWriteMode = false;
                    configInfo.IsNeedAutoRename = false;
                    ExtractArchiveResult result = await archive.ExtractFilesFromArchiveAsync(indexArray, curDisplayFolderPath,tmpFolder,configInfo);

                    if (result == ExtractArchiveResult.NeedPassword)
                    //for encrypted files
                    {
                        // The password is prompted for and retried only once; a second
                        // NeedPassword result falls through to Failed.
                        PasswordDialogResult dlgResult = await UIUtility.NotifyPassword(previewFileInfo.Name);
                        archive.SetPassword(dlgResult.InputText);
                        result = await archive.ExtractFilesFromArchiveAsync(indexArray,  curDisplayFolderPath, tmpFolder, configInfo);
                    }

                    if (result == ExtractArchiveResult.WrongPassword)
                    {
                        return PreviewHelperResult.WrongPassword;
                    }
                    else if (result == ExtractArchiveResult.Success || result == ExtractArchiveResult.FileExisted)
                    {
                        LauncherOptions options = new LauncherOptions();
                        options.TreatAsUntrusted = false;
                        try
                        {
                            // The extracted file is looked up by the entry's FullPath relative to
                            // the temporary folder.
                            StorageFile theFile = await tmpFolder.GetFileAsync(previewFileInfo.FullPath);
                            if (theFile == null)
                            {
                                return PreviewHelperResult.Failed;
                            }

                            bool isSuc = await Launcher.LaunchFileAsync(theFile, options);

                            // If the default launch fails, the second attempt shows the
                            // application picker so the user can choose an app.
                            if (!isSuc)
                            {
                                options.DisplayApplicationPicker = true;
                                isSuc = await Launcher.LaunchFileAsync(theFile, options);
                            }
                            return isSuc ? PreviewHelperResult.Success : PreviewHelperResult.Failed;
                        }
                        catch (Exception e)
                        {
                            return PreviewHelperResult.Failed;
                        }
                    }
                }

            }
            catch (Exception e)
            {
                return PreviewHelperResult.Failed;
            }

            return PreviewHelperResult.Failed;
        }

        /// <summary>
        /// Launches a file already on disk, with the same picker fallback as PreviewAsync.
        /// </summary>
        public static async Task<PreviewHelperResult> PreviewAsyncForCompressFile(StorageFile previewFileInfo)
        {
            if (previewFileInfo == null)
            {
                return PreviewHelperResult.Failed;
            }
            try
            {
                var previewFileProperty = await FileUtility.GetFileInfo(previewFileInfo);
                if (previewFileProperty.Size < 0)
                {
                    return PreviewHelperResult.Failed;
                }
                else
                {
                    LauncherOptions options= new LauncherOptions();
                    options.TreatAsUntrusted = false;
                    try
                    {
                        bool isSuc = await Launcher.LaunchFileAsync(previewFileInfo, options);

                        if (!isSuc)
                        {
                            options.DisplayApplicationPicker = true;
                            isSuc = await Launcher.LaunchFileAsync(previewFileInfo, options);
                            
                        }
                        
                        return isSuc ? PreviewHelperResult.Success : PreviewHelperResult.Failed;
                    }
                    catch
                    {
                        return PreviewHelperResult.Failed;
                    }

                }

            }
            catch (Exception e)
            {
                return PreviewHelperResult.Failed;
            }

           
        }

        /// <summary>
        /// Opens the folder in File Explorer with no items preselected.
        /// </summary>
        public static async Task<PreviewHelperResult> PreviewAsyncForCompressFolder(StorageFolder previewFolderInfo)
        {
            if (previewFolderInfo == null)
            {
                return PreviewHelperResult.Failed;
            }
            try
            {
                FolderLauncherOptions options = new FolderLauncherOptions();
                options.DesiredRemainingView = Windows.UI.ViewManagement.ViewSizePreference.Default;
                options.ItemsToSelect.Clear();

                try
                {
                    bool isSuc = await Launcher.LaunchFolderAsync(previewFolderInfo,options);
                    return isSuc ? PreviewHelperResult.Success : PreviewHelperResult.Failed;
                }
                catch
                {
                    return PreviewHelperResult.Failed;
                }

            }
            catch (Exception e)
            {
                return PreviewHelperResult.Failed;
            }
        }

        /// <summary>
        /// Declared async void, so callers cannot await it or see its result; errors from the
        /// deletion itself are swallowed.
        /// </summary>
        public static async void ClearPreviewTempFolder()
        {
            StorageFolder localCacheFolder = await ThisPackage.Instance.LocalCacheFolder;
            if (await FileUtility.FolderExistAsync(localCacheFolder, CommonDef.PreviewTempDir))
            {
                try
                {
                    StorageFolder tmpFolder = await localCacheFolder.GetFolderAsync(CommonDef.PreviewTempDir);
                    await tmpFolder.DeleteAsync();
                }
                catch (Exception e)
                {
                    
                }
                 

            }
        }
    }
}
