/*
 * Handles the Extract item of the right-click menu on the archive view. It maps the clicked
 * element to its tree node and asks for a destination folder, then finds the archive task for the
 * node's archive, loading it first if the node is an unexpanded archive root. It works out which
 * entry indices to extract and runs the extraction with the page's controls disabled. Afterwards
 * it reports the outcome through telemetry and notifications and may open the output folder.
 * Whatever happens, the finally block resets the task's cancel, start and result state and unbinds
 * the delegates bound before extracting.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Microsoft.UI.Dispatching;
using Windows.Storage;
using Windows.Storage.Pickers;
using Windows.System;
using WinRT.Interop;
using Microsoft.UI.Xaml.Media.Imaging;
using unzip.Model;
using System.IO;
using SevenZipRT;
using unzip.DO;
using Windows.Storage.AccessCache;
using System.Diagnostics;
using System.ComponentModel;
using System.Linq.Expressions;

using unzip.Common;
using unzip.Utility;
using unzip.Service;
using unzip.ViewModel;

using unzip.View;
using System.Collections.Concurrent;
using Microsoft.UI.Xaml.Shapes;
using System.Runtime.InteropServices.WindowsRuntime;
using System.Runtime.Versioning;
using Windows.UI.Popups;
using WinRT;
using Windows.UI;
using Windows.UI.ViewManagement;
using Newtonsoft.Json;
using Path = System.IO.Path;

namespace unzip
{
    [SupportedOSPlatform ("windows10.0.18362.0")]
    public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
    {
        // 右键解压
        // 主要是按钮做Disable处理
        private async void MenuFlyoutItemExtract_Click (object sender, RoutedEventArgs e) {
            // The click is recorded before any check, so attempts that stop early are counted as
            // well.
            TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.Flyout.Extract");
            // The flyout's Target is the element it was opened on; ItemFromContainer maps it back
            // to its data item, and the as cast leaves null for anything that is not an
            // ArchiveTreeViewItem.
            FrameworkElement fe = flyout_menu_uc.Target;

            Model.ArchiveTreeViewItem info = gridview_item_uc_fileinfo.ItemFromContainer (fe) as Model.ArchiveTreeViewItem;
            if (info == null) {
                var tmpDict = new Dictionary<string, string> () { { "result", "archiveTreeViewItem is null" } };
                TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.UnknownFailed", tmpDict);
                return;
            }

            log.Debug ("MenuFlyoutItemExtract_Click.BeforeShowSaveDialog");
            // A null folder means the picker was dismissed; nothing has been changed yet, so
            // returning needs no cleanup.
            StorageFolder folder =  await UIUtility.ShowSaveDialogAsync (dispatcherQueue);
            log.Debug ("MenuFlyoutItemExtract_Click.AfterShowSaveDialog");
            if (folder == null) {
                var tmpDict = new Dictionary<string, string> () { { "result", "outputFolder is null" } };
                TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.selectFolderCanceled", tmpDict);
                return;
            }
            TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.start");
            // Stays null until one of the two branches below finds or builds the task; the finally
            // block dereferences currentArchiveTask.Archive, so every early return has to happen
            // before the try is entered.
            ArchiveTask currentArchiveTask = null;

            // 确保解压完成后清掉进度条显示内容
            UIUtility.NotifyClearProgressbarInfo ();
            // 优先选择直接解压
            if (info.RootFullPath == info.FullPath && info.Children.Count == 0 ||
                info.RootFullPath == info.FullPath && info.Children.Count == 1 && info.Children[0].Type == Model.ArchiveTreeViewItem.TreeViewItemType.None) {
                // This branch is taken when the node is an archive root whose contents are not
                // listed yet: no children, or one child of type None. The archive is then opened
                // from the StorageFile with the same path, and the node is rebuilt from the loaded
                // folder data.
                StorageFile curStorageFile = this.curStorageFileList.Find (e =>  ( e.Path == info.FullPath ));
                if (curStorageFile == null) {
                    var tmpDict = new Dictionary<string, string> () { { "result", "cannot find curStorageFile" } };
                    TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.UnknownFailed", tmpDict);
                    return;
                }
                // The index is looked up before the new task is built, so a task already held for
                // the same archive path is replaced in place rather than added a second time; -1
                // means none exists yet.
                int index = archiveTasks.FindIndex (item => item.RootFolder.FullPath == curStorageFile.Path);
                currentArchiveTask = await this.InitArchiveInfoAsync (curStorageFile);
                if (currentArchiveTask == null) {
                    var tmpDict = new Dictionary<string, string> () { { "result", "currentArchiveTask is null" } };
                    TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.UnknownFailed", tmpDict);
                    return;
                }
                // The archive info is loaded before the task is stored and before its RootFolder
                // is used to build the child nodes below.
                currentArchiveTask.LoadArchiveInfo ();
                UIUtility.NotifyAddProgressbarInfo (new ArchiveProgressInfo () { Archive = currentArchiveTask.Archive, SrcRootFolder = currentArchiveTask.RootFolder.Name });

                if (index != -1) {
                    archiveTasks[index] = currentArchiveTask;

                }
                else {
                    archiveTasks.Add (currentArchiveTask);
                }
                // The position is taken before Remove, so Insert puts the loaded node back at the
                // same place in the list.
                int position = this.DataSource.IndexOf (info);
                Model.ArchiveTreeViewItem loadedNode = await GetChildNodeFromFolderDo (info, currentArchiveTask.RootFolder);
                DataSource.Remove (info);
                DataSource.Insert (position, loadedNode);
            }
            else {

                // An already expanded node reuses its task, matched by comparing the node's
                // RootFullPath with each task's root path; the first match wins.
                foreach (ArchiveTask item in this.archiveTasks) {
                    if (info.RootFullPath == item.RootFolder.FullPath) {
                        currentArchiveTask = item;
                        UIUtility.NotifyAddProgressbarInfo (new ArchiveProgressInfo () { Archive = currentArchiveTask.Archive, SrcRootFolder = currentArchiveTask.RootFolder.Name });
                        break;
                    }
                }

            }
            // Covers both branches: the root branch returns earlier on its own failures, so
            // reaching here null means no stored task matched the node's root path.
            if (currentArchiveTask == null) {

                var tmpDict = new Dictionary<string, string> () { { "result", "cannot find currentArchiveTask" } };
                TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.UnknownFailed", tmpDict);
                return;
            }
            uint[] indices = null;
            // 这里index的计算是有问题的，改用fullpath对比
            string itemPath = info.FullPath.TrimEnd ('\\');
            int separatorIndex = itemPath.LastIndexOf ('\\');
            string folderPath;
            if (separatorIndex != -1) {
                folderPath = itemPath.Substring (0, separatorIndex);
            }
            else {
                folderPath = null;
            }

            if (info.Type == Model.ArchiveTreeViewItem.TreeViewItemType.File) //解压的是文件时
            {
                // A file is extracted by a single index, taken from its ID.
                indices = new uint[1];
                indices[0] = Convert.ToUInt32 (info.ID);
            }
            else {
                // A folder is extracted through every index below it, so the matching
                // ArchiveFolderDo has to be found first.
                ArchiveFolderDo targetFolder = null;
                // The first level is checked by full path, so a nested folder that shares its name
                // with a top-level folder is looked up below instead.
                foreach (ArchiveFolderDo item in currentArchiveTask.RootFolder.Folders) {
                    if (item.FullPath.Equals (info.FullPath)) {
                        targetFolder = item;
                        break;
                    }
                }
                // 这层没有找到，说明是下一层，一级一级往下面找
                if (targetFolder == null) {
                    // 从根开始搜索
                    targetFolder = currentArchiveTask.RootFolder;
                    // Walks down from the root one segment at a time, for example "a\b\c\" becomes
                    // "a\b\c" and is searched as a, b, c. A segment with no child of that Name
                    // leaves targetFolder where it is, and the next segment is searched there.
                    string currpath = info.FullPath;
                    if (currpath.EndsWith (@"\"))
                        currpath = currpath.Substring (0, currpath.Length - 1);
                    foreach (var segment in currpath.Split (@"\")) {
                        foreach (ArchiveFolderDo subFolder in targetFolder.Folders) {
                            if (subFolder.Name.Equals (segment)) {
                                targetFolder = subFolder;
                                break;
                            }
                        }
                    }


                }
                if (targetFolder == null) {
                    // 有些情况下找不到，管理员权限运行的时候会出现找不到的场景
                    var tmpDict = new Dictionary<string, string> () { { "result", "targetFolder is null" } };
                    TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.UnknownFailed", tmpDict);
                    return;
                }
                List<uint> indicesList = new List<uint> ();
                // GetAllIndices fills the list passed in, and the resulting array is what the
                // partial extraction takes.
                targetFolder.GetAllIndices (indicesList);
                indices = indicesList.ToArray ();
            }
            // Starts as a failure, so if something throws before extraction returns, the catch
            // sees a non-success value and still shows the failure notice.
            ExtractArchiveResult result = ExtractArchiveResult.ExtractArchiveFailed;
            // Everything from disabling the controls onward runs inside the try, so the finally
            // always re-enables them, hides the progress bar and unbinds the delegates, whether
            // extraction succeeds, fails, is cancelled or throws.
            try {
                // 防止交换机制在解压过程中返回导致崩溃。
                DisableAllComponents ();

                // 每次解压前绑定回调函数和密码处理
                currentArchiveTask.Archive.BindDelegate ();
                // 解压文件
                CustomConfigInfo customConfigInfo = new CustomConfigInfo {
                    IsNeedCreateParentFolder = false,
                    IsOverWriteMode = false,
                    IsNeedAutoRename = false
                };
                // The archive root is extracted whole into the chosen folder. Any other node
                // passes its indices, the internal parent path computed above and the options with
                // parent creation, overwrite and auto-rename all off.
                if (info.RootFullPath == info.FullPath) {
                    result = await currentArchiveTask.ExtractArchiveAsync (folder.Path, false);
                }
                else {
                    result = await currentArchiveTask.ExtractFilesFromArchiveAsync (indices, folderPath, folder, customConfigInfo);
                }

                // Hidden here before any dialog appears; the finally hides it again for paths that
                // throw.
                UIUtility.NotifyHideProgressbar ();
                // The archive file's extension, for example ".7z", is attached to whichever
                // outcome event follows.
                string fileExtension = Path.GetExtension (currentArchiveTask.RootFolder.FullPath);
                var dict = new Dictionary<string, string>();
                dict.Add("fileExtension", fileExtension);
                #region 统计结果

                if (result == ExtractArchiveResult.Success)
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Success", dict);

                    CommConfigHelper.SetUncompressResult(true);
                    // The value returned by the success notice decides whether the output folder
                    // is opened.
                    bool isSuccess = false;

                    // The choice of success notice depends on whether PromoteUtility reports the
                    // other tool as installed.
                    if (await PromoteUtility.isCleanerOneInstalled())//一键解压按钮页面解压成功提醒+安装一键清理
                    {
                        isSuccess = await UIUtility.NotifySuccess();
                    }
                    else
                    {
                        isSuccess = await UIUtility.NotifyExtractSuccess(true);//解压成功提醒文件
                    }
                    #region 打开解压目录

                    if (isSuccess)
                    {
                        // A single file, with the open-after-extract setting on, opens the chosen
                        // folder with that file selected. When OutputFilePath is null, the folder
                        // opens with nothing selected.
                        if(info.Type== Model.ArchiveTreeViewItem.TreeViewItemType.File
                            && CommConfigHelper.IsOpenFileAfterExtract())
                        {
                            FolderLauncherOptions options = new FolderLauncherOptions();
                            options.DesiredRemainingView = ViewSizePreference.Default;
                            options.ItemsToSelect.Clear();
                            string openFileNameFullPath = currentArchiveTask.Archive.OutputFilePath;
                            if(openFileNameFullPath!=null)
                            {
                                var openFile = await folder.GetItemAsync(Path.GetFileName(openFileNameFullPath));
                                options.ItemsToSelect.Add(openFile);
                            }
                            await Launcher.LaunchFolderAsync(folder,options);
                        }
                        else
                        {
                            FolderLauncherOptions options = new FolderLauncherOptions();
                            options.DesiredRemainingView = ViewSizePreference.Default;
                            options.ItemsToSelect.Clear();
                            if (info.RootFullPath == info.FullPath)
                            {
                                // For a whole-archive extraction, the subfolder named after the
                                // last segment of the archive's OutputFolderPath is opened inside
                                // the chosen folder.
                                var outputFolderName = currentArchiveTask.Archive.OutputFolderPath;
                                var showFolder= await folder.GetFolderAsync(Path.GetFileName(outputFolderName));
                                if(showFolder!=null)
                                {
                                    await Launcher.LaunchFolderAsync(showFolder);
                                }
                            }
                            else
                            {
                                // A file entry opens the chosen folder itself. For a folder entry
                                // the opened folder is expected to be named after the node,
                                // because IsNeedCreateParentFolder is false and the entry's own
                                // folder lands directly in the chosen folder.
                                var showFolder = info.Type == Model.ArchiveTreeViewItem.TreeViewItemType.File ? folder : await folder.GetFolderAsync(info.Name);
                                if(showFolder!=null)
                                {
                                    await Launcher.LaunchFolderAsync(showFolder);
                                }
                            }
                        }
                    }
                    #endregion
                   
                    // The rate prompt and the default-association prompt follow only a success,
                    // each gated by its own setting.
                    if (CommConfigHelper.IsNeedShowRateNew())
                    {
                        await UIUtility.Rate();
                    }

                    if (CommConfigHelper.IsNeedFileExtDlg())
                    {
                        UIUtility.NotifySetDefault(); //提示是否设置为默认
                    }
                }
                else if (result == ExtractArchiveResult.Cancel)
                {

                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Cancel", dict);
                }
                else
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Failed", dict);
                    // 失败时理论上需要清掉当前保存的Password
                    currentArchiveTask.Archive.SetPassword(null);
                    // A wrong password gets its own message key; every other failure gets the
                    // generic extract-failure notice.
                    if (result == ExtractArchiveResult.WrongPassword)
                    {
                        await UIUtility.NotifyCommFail("INVALID_PASSWORD");
                    }
                    else
                    {
                        await UIUtility.NotifyExtractFail();//解压失败提醒文件
                    }

                }
                #endregion

                // Extension counts are sent after any outcome that did not throw, serialised as
                // indented JSON into one property; an empty map sends nothing.
                if (currentArchiveTask.Archive.fileExtensionCount.Count > 0)
                {
                    var dictFile = new Dictionary<string, string>();
                    var jsonformat = JsonConvert.SerializeObject(currentArchiveTask.Archive.fileExtensionCount, Newtonsoft.Json.Formatting.Indented);
                    dictFile.Add("fileExtension", jsonformat);
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Extension", dictFile);
                }
            }
            catch (System.Exception)
            {
                // This event carries no extension, unlike the outcome events above.
                TelemetryHelper.telemetryClient.TrackEvent ("ExtractPage.ExtractFile.Failed");
                // A success was already reported; anything else failed without a notice so far.
                if (result != ExtractArchiveResult.Success)
                {
                    await UIUtility.NotifyExtractFail();
                }
            }
            finally {
                // 隐藏进度条
                UIUtility.NotifyHideProgressbar ();
                // 恢复按钮
                EnableAllComponents ();
                // 清掉进度条显示内容
                UIUtility.NotifyDeleteProgressbarInfo (currentArchiveTask.Archive);
                // Clears the cancel flag, the start flag and the task result, so the next
                // extraction on this task starts from a neutral state.
                currentArchiveTask.Archive.ResetCancelState ();
                currentArchiveTask.Archive.startExtract = false;
                // 全局结果恢复为none
                currentArchiveTask.ExtractResult = SevenZipRT.ExtractArchiveResult.None;
                // 解压运行完成后解绑
                currentArchiveTask.Archive.UnBindDelegate ();
                // Runs last, after the controls are re-enabled and the task state is reset.
                RefreshPanelBtnState ();
            }
        }

    }
}
