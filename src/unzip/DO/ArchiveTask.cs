/*
 * Wraps one opened Archive: LoadArchiveInfo turns its flat list of item paths into an
 * ArchiveFolderDo tree under RootFolder, and the two extract methods run an extraction and then
 * loop on its result. A NeedPassword result asks the user through UIUtility and retries with each
 * password until extraction moves on or the user cancels; a FileExisted result retries with
 * auto-rename switched on. RootFolder's Name comes from the constructor and names both the output
 * folder and the password prompt.
 */
using log4net;
using System;
using System.IO;
using System.Threading.Tasks;
using unzip.Intermediate;
using unzip.Utility;

namespace unzip.DO
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public class ArchiveTask
    {
        public Archive Archive;
        public string ArchivePath;
        /// <summary>
        /// Root of the tree built by LoadArchiveInfo; its Name is the archive's file name and sets
        /// the default output folder name.
        /// </summary>
        public ArchiveFolderDo RootFolder;
        /// <summary>
        /// When true, ExtractArchiveAsync strips one more extension, so a part named data.zip.001
        /// extracts into the folder data.
        /// </summary>
        public bool IsArchiveSplitType;
        public SevenZipRT.ExtractArchiveResult ExtractResult;

        /// <summary>
        /// Set from Archive.HasPathProp only when that call returns true; otherwise it keeps its
        /// earlier value.
        /// </summary>
        public bool ThereIsPathProp;

        public ArchiveTask(Archive archive, string name)
        {
            RootFolder = new ArchiveFolderDo()
            {
                Name = Path.GetFileName(name),
                FullPath = name
            };
            this.Archive = archive;
            this.IsArchiveSplitType = false;
            this.ExtractResult = SevenZipRT.ExtractArchiveResult.None;
        }

        public void LoadArchiveInfo()
        {
            try
            {
                // Built afresh, so a second call does not list every file twice.
                RootFolder.Clear();
                bool thereIsPathProp;
                if (this.Archive.HasPathProp(out thereIsPathProp))
                {
                    this.ThereIsPathProp = thereIsPathProp;
                }

                uint uItemsCount;
                if (!this.Archive.GetNumberOfItems(out uItemsCount))
                {
                    return;
                }
                // Each item path is walked from the root: every backslash or slash closes one
                // folder name, and the text after the last separator is the item's own name.
                // Example: a/b/c.txt descends through folders a and b via AddDirSubItem with index
                // uint.MaxValue, then adds file c.txt under b with index i.
                for (uint i = 0; i < uItemsCount; i++)
                {
                    string itemPath = Archive.GetItemPath(i);
                    if (string.IsNullOrEmpty(itemPath))
                    {
                        // An item with a null or empty path is left out; the later items still load.
                        continue;
                    }

                    var rootItem = RootFolder;
                    int pathLength = itemPath.Length;

                    string dirName = "";
                    for (int j = 0; j < pathLength; j++)
                    {
                        char c = itemPath[j];
                        if (c == '\\' || c == '/')
                        {
                            // A leading or doubled separator passes an empty name here; dirName is
                            // cleared afterwards whatever AddDirSubItem did with it.
                            rootItem = rootItem.AddDirSubItem(uint.MaxValue, false, ref dirName);
                            dirName = "";
                        }
                        else
                        {
                            dirName += c;
                        }
                    }

                    // A folder entry such as a/b/ ends with a separator, so dirName is empty when
                    // it reaches AddDirSubItem.
                    if (this.Archive.IsArchiveItemFolder(i))
                    {
                        rootItem.AddDirSubItem(i, true, ref dirName);
                    }
                    else
                    {
                        rootItem.AddFileSubItem(i, dirName, itemPath);
                    }
                }

                // Sizes are computed once, after every item is in the tree.
                RootFolder.CalculateSize(Archive);
            }
            catch (Exception)
            {
            }
        }

        public async Task<SevenZipRT.ExtractArchiveResult> ExtractArchiveAsync(string outputFolder, bool isAutoRename)
        {
            // All three flags start off; auto-rename is switched on only when the target already
            // exists.
            SevenZipRT.CustomConfigInfo customConfigInfo = new SevenZipRT.CustomConfigInfo()
            {
                IsNeedCreateParentFolder = false,
                IsOverWriteMode = false,
                IsNeedAutoRename = false
            };

            var defaultName = Path.GetFileNameWithoutExtension(RootFolder.Name);

            if (this.IsArchiveSplitType)
            {
                defaultName = Path.GetFileNameWithoutExtension(defaultName);
            }

            // Example: photos.zip extracted to C:\out targets C:\out\photos, and either a folder
            // or a file with that name counts as existing.
            var outputPath = outputFolder + "\\" + defaultName;
            bool existFlag = await FileUtility.FolderExistAsync(outputPath);
            if (!existFlag)
            {
                existFlag = await FileUtility.FileExistAsync(outputPath);
            }

            SevenZipRT.ExtractArchiveResult result;

            if (existFlag)
            {
                if (isAutoRename)
                {
                    customConfigInfo.IsNeedAutoRename = true;
                    result = await Archive.ExtractAsync(null, outputPath, customConfigInfo);
                }
                else
                {
                    // Without auto-rename an existing target is reported as FileExisted, and the
                    // loop below then retries with auto-rename on.
                    result = SevenZipRT.ExtractArchiveResult.FileExisted;
                }
            }
            else
            {
                result = await Archive.ExtractAsync(null, outputPath, customConfigInfo);
            }

            // Loops until the result is neither FileExisted nor NeedPassword; a retry can return
            // either again, which goes round once more.
            while (result == SevenZipRT.ExtractArchiveResult.FileExisted || result == SevenZipRT.ExtractArchiveResult.NeedPassword)
            {
                if (result == SevenZipRT.ExtractArchiveResult.NeedPassword)
                {
                    UIUtility.NotifyHideProgressbar();
                    PasswordDialogResult passwordFlyoutResult = new PasswordDialogResult();
                    bool bRetry = false;
                    // Prompts while startExtract is false and the password is missing or wrong;
                    // bRetry tells the dialog an earlier password failed. A cancel clears the
                    // password and yields Cancel, which ends both loops.
                    while (!Archive.startExtract && (result == SevenZipRT.ExtractArchiveResult.WrongPassword || result == SevenZipRT.ExtractArchiveResult.NeedPassword))
                    {
                        passwordFlyoutResult.Clear();
                        passwordFlyoutResult = await UIUtility.NotifyPassword(RootFolder.Name, bRetry);
                        if (passwordFlyoutResult.IsOK)
                        {
                            Archive.SetPassword(passwordFlyoutResult.InputText);
                            result = await Archive.ExtractAsync(null, outputPath, customConfigInfo);
                            bRetry = true;
                        }
                        else
                        {
                            Archive.SetPassword(null);
                            result = SevenZipRT.ExtractArchiveResult.Cancel;
                            break;
                        }
                    }
                }
                else if (result == SevenZipRT.ExtractArchiveResult.FileExisted)
                {
                    customConfigInfo.IsNeedAutoRename = true;
                    customConfigInfo.IsOverWriteMode = false;
                    result = await Archive.ExtractAsync(null, outputPath, customConfigInfo);
                }
            }

            return result;
        }

        /// <summary>
        /// Same retry logic as ExtractArchiveAsync for the chosen item indexes, written into
        /// outputFolder; a FileExisted result switches auto-rename on in the caller's own
        /// customConfigInfo.
        /// </summary>
        public async Task<SevenZipRT.ExtractArchiveResult> ExtractFilesFromArchiveAsync(
            uint[] extractIndex, 
            string parentFolder,
            Windows.Storage.StorageFolder outputFolder,
            SevenZipRT.CustomConfigInfo customConfigInfo)
        {
            if (outputFolder == null)
            {
                // A null folder returns at once, before any extraction or password prompt.
                return SevenZipRT.ExtractArchiveResult.OutputFolderPathEmpty;
            }

            var result = await Archive.ExtractFilesFromArchiveAsync(extractIndex, parentFolder, outputFolder, customConfigInfo);
            while (result == SevenZipRT.ExtractArchiveResult.FileExisted || result == SevenZipRT.ExtractArchiveResult.NeedPassword)
            {
                if (result == SevenZipRT.ExtractArchiveResult.NeedPassword)
                {
                    UIUtility.NotifyHideProgressbar();
                    PasswordDialogResult passwordFlyoutResult = new PasswordDialogResult();
                    bool bRetry = false;
                    while (!Archive.startExtract && (result == SevenZipRT.ExtractArchiveResult.WrongPassword || result == SevenZipRT.ExtractArchiveResult.NeedPassword))
                    {
                        passwordFlyoutResult.Clear();
                        passwordFlyoutResult = await UIUtility.NotifyPassword(RootFolder.Name, bRetry);
                        if (passwordFlyoutResult.IsOK)
                        {
                            Archive.SetPassword(passwordFlyoutResult.InputText);
                            result = await Archive.ExtractFilesFromArchiveAsync(extractIndex, parentFolder, outputFolder, customConfigInfo);
                            bRetry = true;
                        }
                        else
                        {
                            Archive.SetPassword(null);
                            result = SevenZipRT.ExtractArchiveResult.Cancel;
                            break;
                        }
                    }
                }
                else if (result == SevenZipRT.ExtractArchiveResult.FileExisted)
                {
                    customConfigInfo.IsNeedAutoRename = true;
                    customConfigInfo.IsOverWriteMode = false;
                    result = await Archive.ExtractFilesFromArchiveAsync(extractIndex, parentFolder, outputFolder, customConfigInfo);
                }
            }

            return result;
        }
    }
}
