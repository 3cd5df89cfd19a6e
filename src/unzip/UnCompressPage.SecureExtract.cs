/*
 * Runs a secure extraction of the selected archives when its button is clicked: the user picks an
 * output folder, each distinct archive is extracted there, and then the archives are scanned
 * through ATSEHelper. Tasks persist in the page's archiveTasks list. Missing ones are created from
 * curStorageFileList, and duplicates that share an ArchivePath are extracted once and later
 * inherit the kept task's result. The outcome picks one dialog (threat, clean, failure or none),
 * and a confirmed dialog opens the extracted output in the file manager. The finally block undoes
 * the UI lock, the secure flag, the file-exists choice and the per-run state of each task in
 * archiveTasks, so it must stay paired with the setup steps at the top.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Runtime.Versioning;
using Windows.Storage;
using Windows.Storage.AccessCache;
using Windows.UI.Core;
using log4net;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using System.ComponentModel;
using unzip.Model;
using unzip.View;
using unzip.DO;
using SevenZipRT;
using unzip.Utility;
using unzip.ViewModel;
using System.IO;
using Windows.UI.ViewManagement;
using Newtonsoft.Json;

using Windows.System;
using unzip.ATSE;
using System.Diagnostics;
using unzip.Common;

namespace unzip
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
    {
        private async void btnSecureExtract_Click(object sender, RoutedEventArgs e)
        {
            TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.BtnSecureExtract.Click");
            log.Info("btnSecureExtract_Click.Start");
            // Declared outside the try so it stays null unless a scan flags an archive; a non-null
            // value picks the threat dialog over every other outcome.
            ArchiveTask infectedTask = null;
            try
            {
                // Locks the page controls and raises the secure flag; the finally block reverses
                // both, also on the early returns below.
                DisableAllComponents();
                UIUtility.SetSecureFlag(true);
                StorageFolder outputFolder = await UIUtility.ShowSaveDialogAsync(dispatcherQueue);
                // A cancelled folder picker gives null; returning here still runs the finally
                // block.
                if (outputFolder == null)
                {
                    var properties = new Dictionary<string, string> {
                            { "result", "outputFolder is null" }
                        };
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.selectFolderCanceled", properties);
                    return;
                }
                TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.start");
                // Only a scratch holder for the latest extraction; later steps read each task's
                // own ExtractResult.
                var extractResult = ExtractArchiveResult.ExtractArchiveFailed;
                UIUtility.NotifyClearProgressbarInfo();
                foreach (StorageFile curStorageFile in curStorageFileList)
                {
                    // Tasks are reused across clicks by matching the task's root folder path to
                    // the file's path, so only files without a task go through
                    // InitArchiveInfoAsync, and a null result is dropped.
                    var archiveTask = archiveTasks.Find(item => item.RootFolder.FullPath == curStorageFile.Path);
                    if (archiveTask == null)
                    {
                        ArchiveTask task = await InitArchiveInfoAsync(curStorageFile);
                        if (task != null)
                            archiveTasks.Add(task);
                    }
                }
                // Reached when no selected file yields a task, for example an empty selection or
                // every InitArchiveInfoAsync call returning null.
                if (archiveTasks.Count == 0)
                {
                    var properties = new Dictionary<string, string> {
                            { "result", "archiveTasks is null" }
                        };
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.UnknownFailed", properties);
                    return;
                }
                var skippedTasks = new List<ArchiveTask>();
                if (archiveTasks.Count > 1)
                {
                    // Keeps the first task of each ArchivePath group. For tasks A1, B, A2 where A1
                    // and A2 share a path, tempTasks is A1, B and skippedTasks is A2; A2 is
                    // neither extracted nor scanned and takes A1's result later.
                    List<ArchiveTask> tempTasks = archiveTasks.GroupBy(archiveTask => archiveTask.ArchivePath)
                       .Select(tasks => tasks.First()).ToList();
                    skippedTasks = archiveTasks.Except(tempTasks).ToList();
                    archiveTasks = tempTasks;
                }
                foreach (ArchiveTask task in archiveTasks)
                {
                    UIUtility.NotifyAddProgressbarInfo(new ArchiveProgressInfo
                    {
                        Archive = task.Archive,
                        SrcRootFolder = task.RootFolder.Name
                    });
                }
                // Resets the shared file-exists choice to rename without apply-to-all before any
                // extraction, so a choice left from an earlier run is not reused.
                UIUtility.SetFileExistState(new OverrideOrRenameDlgResult
                {
                    action = UserAction.RENAME,
                    isApplyToAll = false
                });
                foreach (ArchiveTask task in archiveTasks)
                {
                    // Delegates are bound per task here and unbound in the finally block.
                    task.Archive.BindDelegate();
                    UIUtility.NotifyUpdateProgressBarList();
                    // A task already marked Cancel before its turn is not extracted and keeps
                    // Cancel, so it lands in cancelTasks.
                    if (task.ExtractResult != ExtractArchiveResult.Cancel)
                    {
                        extractResult = await task.ExtractArchiveAsync(outputFolder.Path, false);
                        task.ExtractResult = extractResult;
                    }

                    if (task.ExtractResult != ExtractArchiveResult.Success)
                    {
                        UIUtility.NotifyUpdateProgressbarErrorState(task.Archive, true);
                        log.Debug("NotifyUpdateProgressbarErrorState.........");
                        // The archive's password is cleared after any non-success result, Cancel
                        // included.
                        task.Archive.SetPassword(null);
                    }
                }
                foreach (ArchiveTask item in archiveTasks)
                {
                    // Scanning starts only after every kept task has been through the extraction
                    // loop, and each archive's password is handed to the scanner before its own
                    // scan.
                    ATSEHelper.Instance.SetPassword(item.Archive.ArchiverPsd);
                    
                    // Any nonzero scan result counts as a threat. Scanning stops at the first hit,
                    // so infectedTask holds only the first flagged archive and the later archives are
                    // not scanned.
                    if (await ATSEHelper.Instance.Scan(item.ArchivePath) != 0)
                    {
                        infectedTask = item;
                        log.Info("btnSecureExtract_Click.ATSE Scan virus found");
                        break;
                    }
                }
                // The scanner's cancel flag is reset once scanning ends, whether the loop finished
                // or broke out early.
                ATSEHelper.Instance.SetCancelFlag(false);
                log.Info("btnSecureExtract_Click.ATSE Scan success"); 
                UIUtility.NotifyHideProgressbar();
                List<ArchiveTask> failedTasks = new List<ArchiveTask>();
                List<ArchiveTask> cancelTasks = new List<ArchiveTask>();
                List<ArchiveTask> successTasks = new List<ArchiveTask>();
                foreach (ArchiveTask task in archiveTasks)
                {
                    // Anything other than Success or Cancel counts as failed.
                    if (task.ExtractResult == ExtractArchiveResult.Success)
                        successTasks.Add(task);
                    else if (task.ExtractResult == ExtractArchiveResult.Cancel)
                        cancelTasks.Add(task);
                    else
                        failedTasks.Add(task);
                    // The extension counts are sent as indented JSON only when there is at least
                    // one entry.
                    if (task.Archive.fileExtensionCount.Count > 0)
                    {
                        var properties = new Dictionary<string, string>();
                        string fileExtension = JsonConvert.SerializeObject(task.Archive.fileExtensionCount, Newtonsoft.Json.Formatting.Indented);
                        properties.Add("fileExtension", fileExtension);
                        TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.ExtractFile.Extension", properties);
                    }
                }
                // Each skipped duplicate copies the outcome of the kept task with the same
                // ArchivePath, and no match in the failed or cancelled lists means success.
                // Appending it back to archiveTasks lets the finally block reset it with the
                // others.
                foreach (ArchiveTask skippedTask in skippedTasks)
                {
                    var canceledTask = cancelTasks.Find(item => item.ArchivePath == skippedTask.ArchivePath);
                    var failedTask = failedTasks.Find(item => item.ArchivePath == skippedTask.ArchivePath);
                    if (failedTask == null && canceledTask == null)
                    {
                        skippedTask.ExtractResult = ExtractArchiveResult.Success;
                        successTasks.Add(skippedTask);
                    }
                    else if (failedTask != null)
                    {
                        skippedTask.ExtractResult = failedTask.ExtractResult;
                        failedTasks.Add(skippedTask);
                    }
                    else
                    {

                        skippedTask.ExtractResult = canceledTask.ExtractResult;
                        cancelTasks.Add(skippedTask);

                    }
                    archiveTasks.Add(skippedTask);
                }
                // Becomes true only when the threat or clean dialog returns true; the failure and
                // all-cancelled paths leave it false, so no folder is opened.
                bool isSuccess = false;
                // Whether TMMS is installed chooses between two variants of the threat and clean
                // dialogs.
                bool isTMMS = PromoteUtility.isTMMSInstalled();
                if (infectedTask != null)
                {
                    if(isTMMS == true)
                    {
                        isSuccess = await UIUtility.NotifyDangerousFile("");
                    }
                    else
                        isSuccess = await UIUtility.NotifyExtractDangerousFile(true);

                }
                else if (failedTasks.Count == 0 && successTasks.Count > 0)
                {
                    // A clean result needs no threat, no failure and at least one success, with
                    // skipped duplicates counted in these lists.
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.Success");
                    // Records a successful uncompress in the shared config.
                    CommConfigHelper.SetUncompressResult(true);
                    log.Info("btnSecureExtract_Click.NotifySuccess.......");
                    if (isTMMS == true)
                    
                        isSuccess = await UIUtility.NotifyNoVirus();
                    else
                        isSuccess = await UIUtility.NotifyExtractNoVirus(true);
                
                }
                else if (failedTasks.Count > 0)
                {
                    
                    // Reached with no threat and at least one failure; the dialog lists the root
                    // folder name of each failed task, duplicates included.
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.Failed");
                    List<string> dialogInfos = new List<string>();
                    foreach (var task in failedTasks)
                    {
                        dialogInfos.Add(task.RootFolder.Name);
                    }
                    await UIUtility.NotifyExtractFail(dialogInfos);
                }
                else
                {
                    // Remaining case: no threat, no failure and no success, so every task ended
                    // cancelled.
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.CanceledAll");
                }

                if (isSuccess == true)
                {
                    var folderOptions = new FolderLauncherOptions();
                    folderOptions.DesiredRemainingView = ViewSizePreference.Default;
                    folderOptions.ItemsToSelect.Clear();
                    // With exactly one success, the extracted folder itself is opened. With
                    // several, the output folder is opened with each extracted folder selected. A
                    // successful duplicate adds its entry to successTasks, so two copies of one
                    // archive take the multi-select path.
                    if (successTasks.Count == 1)
                    {
                        // The folder is found in outputFolder by the last segment of
                        // OutputFolderPath, so this relies on extraction placing it directly
                        // inside the output folder.
                        string srcDir = successTasks[0].Archive.OutputFolderPath;
                        var extractedFolder = await outputFolder.GetFolderAsync(Path.GetFileName(srcDir));
                        if (extractedFolder != null)
                        {
                            await Launcher.LaunchFolderAsync(extractedFolder);
                        }
                    }
                    else
                    {
                        foreach (var archiveTask in successTasks)
                        {
                            string srcDirPath = archiveTask.Archive.OutputFolderPath;
                            // Tasks with a null OutputFolderPath are left out of the selection.
                            if (srcDirPath != null)
                            {
                                IStorageItem successItem = await outputFolder.GetItemAsync(Path.GetFileName(srcDirPath));
                                folderOptions.ItemsToSelect.Add(successItem);
                            }
                        }                      
                        await Launcher.LaunchFolderAsync(outputFolder, folderOptions);
                    }
                    folderOptions = null;
                }
                // The rate and default-app prompts run after the result dialog whatever the
                // outcome was.
                if (CommConfigHelper.IsNeedShowRateNew())
                {
                    await UIUtility.Rate();
                }
                if (CommConfigHelper.IsNeedFileExtDlg())
                {
                    UIUtility.NotifySetDefault();
                }
                outputFolder = null;
                skippedTasks = null;
                successTasks = null;
            }
            catch (Exception ex)
            {
                // Any exception from the steps above is logged and sent to telemetry instead of
                // propagating, and the finally block still restores the page.
                log.Info("btnSecureExtract_Click.Exception.Message:" + ex.Message);
                log.Info("btnSecureExtract_Click.Exception.StackTrace:" + ex.StackTrace);
                var properties = new Dictionary<string, string> {
                            { "result", ex.Message }
                        };
                TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.SecureExtract.UnknownFailed", properties);
            }
            finally
            {               
                log.Info("btnSecureExtract_Click.ExtractEnd");
                UIUtility.NotifyHideProgressbar();                              
                EnableAllComponents();
                UIUtility.SetFileExistState(new OverrideOrRenameDlgResult
                {
                    action = UserAction.RENAME,
                    isApplyToAll = false
                }); 
                foreach (ArchiveTask task in archiveTasks)
                {
                    
                    // Removes each task's progress entry and resets its cancel state, start flag
                    // and result, so the next click starts every task from ExtractResult None.
                    UIUtility.NotifyDeleteProgressbarInfo(task.Archive);
                    task.Archive.ResetCancelState();
                    task.Archive.startExtract = false;
                    task.ExtractResult = ExtractArchiveResult.None;
                    task.Archive.UnBindDelegate();
                }
                // Button states are recomputed after the components are re-enabled, and the secure
                // flag is lowered last.
                RefreshPanelBtnState();
                UIUtility.SetSecureFlag(false);
            }
        }
    }
}
