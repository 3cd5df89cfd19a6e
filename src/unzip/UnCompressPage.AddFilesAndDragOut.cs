/*
 * Handles three page tasks: picking archive files to add, dragging archive entries out of the tree
 * to a drop target, and extracting one tree item into a temporary folder. The add button opens a
 * multi-select file picker filtered by extension and passes the chosen files to RefreshAddedFiles.
 * While the picker is open, isDialogLoading blocks a second one, and the panel buttons are
 * refreshed whether or not the pick succeeds. The drag handler pairs the dragged tree items with
 * the loaded archiveTasks and registers those pairs with the FileSystemWatchUtility singleton
 * under a generated file name. The drag itself carries only a placeholder file with that name,
 * created when a drop target asks for it. Extract turns a tree item into archive indices and
 * reports Success only once the extracted item is found in the temp folder.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.DO;
using unzip.Intermediate;
using unzip.Model;
using unzip.Utility;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.Storage.Pickers;
using WinRT;
using ExtractArchiveResult = SevenZipRT.ExtractArchiveResult;

namespace unzip
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressPage
    {
        /// <summary>
        /// Handles the add-file button. A second click while a picker is open returns before the
        /// try block, so it neither clears isDialogLoading nor refreshes the buttons. Every call
        /// that enters the try runs the finally, which refreshes the buttons and clears the flag.
        /// </summary>
        private async void BtnAddZipFile(object sender, RoutedEventArgs e)
        {
            log.Info("BtnAddZipFile begin...");
            log.Info("btnAddZipFile_Click.Start");
            if (isDialogLoading)
            {
                log.Debug("BtnAddZipFile is loading...");
                return;
            }
            try
            {
                // The flag is set inside the try so that the finally resets it even when building
                // or showing the picker throws.
                isDialogLoading = true;
                TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.AddZipFileBtn.Click");
                var picker = new FileOpenPicker
                {
                    SuggestedStartLocation = PickerLocationId.Desktop
                };
                // Extensions the picker accepts. FileTypeFilter needs at least one entry, and only
                // files with these extensions can be selected.
                var types = new string[]
                {
                        ".zip",
                        ".7z",
                        ".rar",
                        ".tar",
                        ".cab",
                        ".bz2",
                        ".bzip2",
                        ".gzip",
                        ".gz",
                        ".xz",
                        ".chm",
                        ".iso",
                        ".arj",
                        ".z",
                        ".lzh",
                        ".nsis",
                        ".lzma",
                        ".lzma86",
                        ".scap",
                        ".uefif",
                        ".squashfs",
                        ".cramfs",
                        ".ntfs",
                        ".fat",
                        ".mbr",
                        ".vhd",
                        ".udf",
                        ".xar",
                        ".hfs",
                        ".dmg",
                        ".wim",
                        ".rpm",
                        ".cpio",
                        ".chi",
                        ".chq",
                        ".chw",
                        ".hxi",
                        ".hxr",
                        ".hxq",
                        ".hxw",
                        ".lit",
                        ".bz",
                        ".0",
                        ".AweZip",
                        ".Universal",
                        ".Desktop",
                        ".exe",
                        ".comServer",
                        ".3mf",
                        ".a",
                        ".accdt",
                        ".ace",
                        ".air",
                        ".apk",
                        ".apm",
                        ".ar",
                        ".avery",
                        ".bakdb",
                        ".bar",
                        ".bcd",
                        ".bk",
                        ".cbr",
                        ".cbz",
                        ".chkn",
                        ".concepts",
                        ".dbk",
                        ".deb",
                        ".dec",
                        ".diagcab",
                        ".dl",
                        ".edoc",
                        ".enc",
                        ".esd",
                        ".ext",
                        ".ext2",
                        ".ext3",
                        ".ext4",
                        ".gfy2",
                        ".gpt",
                        ".hfsx",
                        ".hxs",
                        ".idanmu",
                        ".ihex",
                        ".img",
                        ".ipa",
                        ".ipsw",
                        ".jar",
                        ".kra",
                        ".lha",
                        ".lib",
                        ".lz",
                        ".mcworld",
                        ".mdb",
                        ".memo",
                        ".meta",
                        ".mslz",
                        ".msu",
                        ".mub",
                        ".obb",
                        ".ova",
                        ".oxps",
                        ".pak",
                        ".part1",
                        ".pkg",
                        ".pmd",
                        ".ppkg",
                        ".ppmd",
                        ".qcow",
                        ".qcow2",
                        ".qcow2c",
                        ".sav",
                        ".save",
                        ".scap",
                        ".spv",
                        ".stp",
                        ".swm",
                        ".tax2017",
                        ".tax2018",
                        ".taz",
                        ".tbz",
                        ".tbz2",
                        ".tdl",
                        ".tgz",
                        ".tpz",
                        ".ts4script",
                        ".ttmp2",
                        ".txz",
                        ".uefif",
                        ".vdi",
                        ".vpk",
                        ".vsdx",
                        ".war",
                        ".wfp",
                        ".xapk",
                        ".xip",
                        ".xltd",
                        ".xpi",
                        ".z2f",
                        ".zipx",
                        ".protocol",
                        ".App",
                        ".dll",

                        ".lzip",
                        ".lzop",

                        ".lz4",
                        ".001",
                        ".002",
                        ".003",
                        ".004",
                        ".005",
                        ".006",
                        ".007",
                        ".008",
                        ".009"
                };
                foreach (var item in types)
                {
                    picker.FileTypeFilter.Add(item);
                }
                log.Debug("BtnAddZipFile,filePicker init success...");
                // Without a core window, as in a desktop WinUI app, the picker has no owner. It
                // must be bound to the active window's handle through IInitializeWithWindow before
                // PickMultipleFilesAsync can show it.
                if (Microsoft.UI.Xaml.Window.Current == null)
                {
                    var initializeWithWindowWrapper = picker.As<IInitializeWithWindow>();
                    var hwnd = UnCompressPage.GetActiveWindow();
                    initializeWithWindowWrapper.Initialize(hwnd);
                }

                log.Debug("BtnAddZipFile,before PickMultipleFilesAsync...");
                // A cancelled pick gives an empty selection, which reaches RefreshAddedFiles as an
                // empty list; the null check below only covers a missing result.
                var storageFiles = await picker.PickMultipleFilesAsync();
                log.Debug("BtnAddZipFile,after PickMultipleFilesAsync...");
                if (storageFiles == null)
                {
                    log.Debug("BtnAddZipFile,storageFiles is null...");
                    return;
                }

                log.Debug("BtnAddZipFile,before RefreshAddedFiles...");
                await RefreshAddedFiles(storageFiles.ToList());
                log.Debug("BtnAddZipFile,after RefreshAddedFiles...");
            }
            catch (Exception ex)
            {
                // Failures are only logged at debug level and no error is shown to the user; the
                // finally still restores the buttons and the flag.
                log.Debug("BtnAddZipFile failed,error is:" + ex.Message);
            }
            finally
            {
                RefreshPanelBtnState();
                isDialogLoading = false;
            }
        }

        /// <summary>
        /// Starts a drag of selected tree items out of an opened archive. Nothing is extracted
        /// here: the handler records which items belong to which archive task with the watcher, and
        /// the drag offers only a placeholder text file.
        /// </summary>
        private async void gridview_item_uc_fileinfo_DragItemsStarting(object sender, TreeViewDragItemsStartingEventArgs args)
        {
            StorageFile markLocationFile = null;

            // With an empty selection there is nothing to drag, so no data or operation is set.
            if (args.Items.Count == 0)
                return;

            log.Debug("ExtractPage.DragFileToExtract.Start");
            TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.DragFileToExtract.Start");

            // get drag file list and check if the root folder is empty
            List<string> subFolders = new();
            List<ArchiveTreeViewItem> dragFiles = new();
            for (int i = 0; i < args.Items.Count; i++)
            {
                // Items are treated as ArchiveTreeViewItem. tmpFolder becomes the item's parent
                // path and is compared with folders already accepted earlier in this loop.
                ArchiveTreeViewItem explorerItemVm = args.Items[i] as ArchiveTreeViewItem;
                var tmpFolder = "";
                if (explorerItemVm.Type == ArchiveTreeViewItem.TreeViewItemType.Folder)
                {
                    // An archive's root node cannot be dragged, so the operation is set to None
                    // and the item is skipped. A later accepted item still sets the operation back
                    // to Copy below.
                    if (explorerItemVm.FullPath == explorerItemVm.RootFullPath)
                    {
                        args.Data.RequestedOperation = DataPackageOperation.None;
                        continue;
                    }
                    // Folders drop their Name plus one more character, while files drop only their
                    // Name. When folder paths end in a separator, both give the parent with its
                    // trailing separator: folder "a\b\" named "b" gives "a\", and file "a\b\c.txt"
                    // named "c.txt" gives "a\b\".
                    tmpFolder = explorerItemVm.FullPath[..(explorerItemVm.FullPath.Length - explorerItemVm.Name.Length - 1)];
                    // An item is dropped when its direct parent folder was accepted earlier in
                    // this loop, since dragging that folder already includes it. Only the
                    // immediate parent is checked, and only folders listed earlier in args.Items
                    // count, so a child listed before its parent is kept.
                    if (!subFolders.Contains(tmpFolder) && !subFolders.Contains(explorerItemVm.RootFullPath))
                    {
                        subFolders.Add(explorerItemVm.FullPath);
                        dragFiles.Add(explorerItemVm);
                    }
                }
                else if (explorerItemVm.Type == ArchiveTreeViewItem.TreeViewItemType.File)
                {
                    tmpFolder = explorerItemVm.FullPath.Substring(0, explorerItemVm.FullPath.Length - explorerItemVm.Name.Length);
                    if (!subFolders.Contains(tmpFolder) && !subFolders.Contains(explorerItemVm.RootFullPath))
                    {
                        dragFiles.Add(explorerItemVm);
                    }
                }
            }
            // end check empty folder

            // get mixture tasks
            Dictionary<ArchiveTreeViewItem, ArchiveTask> oDictFileForeachTask = new();
            Dictionary<ArchiveTreeViewItem, ArchiveTask> oDictDirForeachTask = new();

            // Each accepted item is paired with the first archive task it matches, and the
            // ContainsKey checks stop a later matching task from adding a duplicate key. An item
            // equal to a task's root goes to the directory map, and an item under that root goes
            // to the file map. An item matching no task is left out of both maps.
            foreach (var item in dragFiles)
            {
                foreach (var oCurTask in archiveTasks)
                {
                    // 判断是否是直接把需要的根目录拖出去（foreach file）
                    if (item.FullPath == oCurTask.RootFolder.FullPath)
                    {
                        if (!oDictDirForeachTask.ContainsKey(item))
                        {
                            oDictDirForeachTask.Add(item, oCurTask);
                        }
                        continue;
                    }
                    // 判断是否是根目录下的文件（foreach direactory）
                    if (item.RootFullPath == oCurTask.RootFolder.FullPath)
                    {
                        if (!oDictFileForeachTask.ContainsKey(item))
                        {
                            oDictFileForeachTask.Add(item, oCurTask);
                        }
                        continue;
                    }
                }
            }
            // 检查所有拖拽数据
            if(oDictFileForeachTask.Count == 0 &&
                oDictDirForeachTask.Count == 0)
            {
                return;
            }
            // 创建一个监听文件用于记录剩余任务 并对文件进行监听
            markLocationFile = null;
            // The placeholder name is a fixed prefix, a yyyy-MM-dd-HH-mm-ss stamp, the first 8 hex
            // characters of a new GUID and ".txt". The GUID part keeps names apart when two drags
            // start in the same second. The same name goes to the watcher and to the created file,
            // so the two must stay in step.
            var recordLocationFile = "RejectUnarchiver" + DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss", CultureInfo.InvariantCulture.DateTimeFormat) + Guid.NewGuid().ToString()[..8] + ".txt";
            // Hands this page, both task maps and the file name to the shared watcher before any
            // drag data exists.
            FileSystemWatchUtility.getInstance().SetData(this, oDictDirForeachTask, oDictFileForeachTask, recordLocationFile);
            StorageFolder cacheFolder = await ThisPackage.Instance.LocalCacheFolder;
            // Copy lets the drop target accept the file, and it overrides a None set above for a
            // root item.
            args.Data.RequestedOperation = DataPackageOperation.Copy;
            // Delayed rendering: the callback runs only when a drop target requests StorageItems,
            // so the placeholder is created only for an actual request. The deferral keeps the
            // request open while DispatcherQueue creates the file on the UI thread.
            args.Data.SetDataProvider(StandardDataFormats.StorageItems, (request) =>
            {
                var deferral = request.GetDeferral();
                DispatcherQueue.TryEnqueue(async () =>
                {
                    try
                    {
                        // ReplaceExisting overwrites a same-named file in the local cache folder
                        // instead of failing. If creation throws, the error is logged and the
                        // request is completed with no data set.
                        var file = await cacheFolder.CreateFileAsync(recordLocationFile, CreationCollisionOption.ReplaceExisting);
                        markLocationFile = file;
                        request.SetData(new object[] { markLocationFile });
                    }
                    catch (Exception e)
                    {
                        log.Error("drag error is:" + e.Message);
                    }
                    finally
                    {
                        // Completing the deferral in the finally means the drop target is released
                        // even after an error. The tree selection is cleared once the request has
                        // been served, whether or not it succeeded.
                        deferral.Complete();
                        gridview_item_uc_fileinfo.SelectedItems.Clear();
                    }
                });
            });

        }

        /// <summary>
        /// Extract(archive,fileInfo,extractTempFolder)
        /// </summary>
        /// <param name="archiveTask">archiveTask</param>
        /// <param name="fileInfo">用户选中的需要解压的目标文件或文件夹</param>
        /// <param name="extractTempFolder">执行解压操作的临时文件夹，之后需要将解压的文件移出到用户选择的地址</param>
        /// <returns></returns>
        private async Task<ExtractArchiveResult> Extract(ArchiveTask archiveTask, ArchiveTreeViewItem fileInfo, StorageFolder extractTempFolder)
        {
            if (archiveTask == null
                || archiveTask.Archive == null
                || fileInfo == null
                )
            {
                return ExtractArchiveResult.InvalidParameter;
            }

            // indices lists the archive entry IDs to extract. A file uses its own ID, while a
            // folder expands to every index gathered from its ArchiveFolderDo.
            uint[] indices = null;
            // 如果选中的是文件，则创建一个只含该文件索引的数组
            if (fileInfo.Type == ArchiveTreeViewItem.TreeViewItemType.File)
            {
                indices = new uint[1] { Convert.ToUInt32(fileInfo.ID) };
            }
            else
            {
                // 如果选中的是文件夹
                // Matched by full path, so a nested folder named like a top-level one is walked to.
                ArchiveFolderDo dir = archiveTask.RootFolder.Folders.Find(x => x.FullPath.Equals(fileInfo.FullPath));

                // When no direct child of the root matches the full path, the path is walked from
                // the root one segment at a time. For example, "a\b\" trims to "a\b", steps into
                // child "a" and then into its child "b". A segment with no matching child leaves
                // dir where it is, so the walk ends at the deepest folder that matched, or at the
                // root if none did.
                if (dir == null)
                {
                    dir = archiveTask.RootFolder;
                    var tmpPath = fileInfo.FullPath;
                    if (tmpPath.EndsWith("\\"))
                    {
                        tmpPath = tmpPath[..^1];
                    }
                    foreach (var item in tmpPath.Split("\\"))
                    {
                        foreach (var subFolder in dir.Folders)
                        {
                            if (subFolder.Name.Equals(item))
                            {
                                dir = subFolder;
                                break;
                            }
                        }
                    }
                }

                if (dir == null)
                {
                    return ExtractArchiveResult.OutputFolderPathEmpty;
                }

                var indicesList = new List<uint>();
                // GetAllIndices fills indicesList with the entry indices of dir, and these become
                // the extraction set.
                dir.GetAllIndices(indicesList);
                indices = indicesList.ToArray();
            }

            // The checks below look the item up by its FullPath inside the temp folder, so the
            // extraction is expected to recreate that relative path there. Parent-folder creation,
            // overwriting and auto-renaming are all turned off for this call.
            var extractArchiveResult = await archiveTask.Archive.ExtractFilesFromArchiveAsync(indices, archiveTask.RootFolder.FullPath, extractTempFolder, new SevenZipRT.CustomConfigInfo
            {
                IsNeedCreateParentFolder = false,
                IsOverWriteMode = false,
                IsNeedAutoRename = false
            });
            switch (extractArchiveResult)
            {
                // FileExisted is handled like Success: either one passes only if the item can then
                // be found in the temp folder. Every other result maps to ExtractArchiveFailed.
                case SevenZipRT.ExtractArchiveResult.Success:
                case SevenZipRT.ExtractArchiveResult.FileExisted:
                    if (fileInfo.Type == ArchiveTreeViewItem.TreeViewItemType.File)
                    {
                        var extractedFile = await extractTempFolder.GetFileAsync(fileInfo.FullPath);
                        if (extractedFile == null)
                        {
                            return ExtractArchiveResult.ExtractArchiveFailed;
                        }
                    }
                    else
                    {
                        // A folder path loses its trailing separator before the lookup, so "a\b\"
                        // is looked up as "a\b".
                        var extractedFolderPath = Path.TrimEndingDirectorySeparator(fileInfo.FullPath);
                        var extractedFolder = await extractTempFolder.GetFolderAsync(extractedFolderPath);
                        if (extractedFolder == null)
                        {
                            return ExtractArchiveResult.ExtractArchiveFailed;
                        }
                    }
                    break;
                default:
                    return ExtractArchiveResult.ExtractArchiveFailed;
            }

            // Apart from exceptions, this method returns only Success, InvalidParameter,
            // OutputFolderPathEmpty or ExtractArchiveFailed, so the raw FileExisted code never
            // reaches the caller.
            return ExtractArchiveResult.Success;
        }

        /// <summary>
        /// COM interface, identified by its IID, through which BtnAddZipFile gives the picker an
        /// owner window handle. It is declared IUnknown-based so that the cast with
        /// As&lt;IInitializeWithWindow&gt;() can resolve it on the picker object.
        /// </summary>
        [ComImport]
        [Guid("3E68D4BD-7135-4D10-8018-9FB6D9F33FA1")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IInitializeWithWindow
        {
            void Initialize([In] IntPtr hwnd);
        }
    }
}
