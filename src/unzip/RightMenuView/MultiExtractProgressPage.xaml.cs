/*
 * Runs a batch of archive extractions one archive per page visit: each navigation to this page
 * reads the task at the index it was given, opens or extracts that archive, then navigates to a
 * new instance of itself at the next index, to PasswordPage at the same index, or, after the last
 * task, to a summary step. The task list, skipped list, output folder and window travel between
 * pages in NavigateArgsForSimpleWindow, so the results stored on each ArchiveTask build up across
 * visits. HandleExtractResult reads those stored results once the last index is reached and picks
 * the completion, failure or close path. UI work goes through the captured DispatcherQueue, which
 * is also handed to UIUtility for shared progress updates.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Newtonsoft.Json;
using SevenZipRT;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using unzip.DO;
using unzip.Utility;
using unzip.Model;
using Windows.ApplicationModel.AppService;
using Windows.Foundation;
using Windows.Foundation.Collections;
using Windows.Storage;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace unzip.RightMenuView
{
    /// <summary>
    /// An page that handle multiple extract progress bar. It can be used on its own, or navigated to within a Frame.
    /// </summary>
    /// 
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class MultiExtractProgressPage : Page
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SingleExtractProgressBarPage));
        /// <summary>
        /// Shared with every page in the chain; each entry's ExtractResult records that archive's
        /// outcome, and HandleExtractResult later appends the skipped tasks to this same list.
        /// </summary>
        private List<ArchiveTask> archiveTasks;
        /// <summary>
        /// Tasks left out of the extraction loop; HandleExtractResult gives each one the outcome of
        /// a processed task with the same ArchivePath.
        /// </summary>
        private List<ArchiveTask> skippedTasks;
        private StorageFolder outputFolder;

        private SimpleWindow curWindow;
        /// <summary>
        /// Index into archiveTasks of the one task this page instance handles; the batch advances
        /// by navigating to a fresh page with curIndex + 1.
        /// </summary>
        private int curIndex;
        /// <summary>
        /// Captured in OnNavigatedTo and used by every queued navigation and progress update this
        /// page makes.
        /// </summary>
        private Microsoft.UI.Dispatching.DispatcherQueue dispatcherQueue;

        public MultiExtractProgressPage()
        {
            this.InitializeComponent();
            var curApp = Microsoft.UI.Xaml.Application.Current as App;
            // Sizes the shared simple window to fit the progress control declared in XAML.
            curApp.SetSimpleWindowSize((int)this.multiExtractProgressControl.Width, (int)this.multiExtractProgressControl.Height);

            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.MultiExtractProgressPage.Show");
        }
        /// <summary>
        /// Declared async void so the navigation event is not blocked; exceptions from the try
        /// block are logged below instead of escaping, since an async void method has no task to
        /// observe them.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            NavigateArgsForSimpleWindow navArgs = e.Parameter as NavigateArgsForSimpleWindow;
            if (navArgs == null)
                return;
            // Without the task list, output folder or window there is nothing to process or
            // navigate with, so the page stays idle; SkippedTasks may be null at this point.
            if (navArgs.ArchiveTasks == null || navArgs.OutputFolder == null || navArgs.SimpleWindow == null)
                return;
            this.archiveTasks = navArgs.ArchiveTasks;
            this.skippedTasks = navArgs.SkippedTasks;
            this.outputFolder = navArgs.OutputFolder;
            this.curWindow = navArgs.SimpleWindow;
            this.curIndex = navArgs.CurIndex;
            try
            {
                this.dispatcherQueue = this.DispatcherQueue;
                // Handed to UIUtility so its progress notifications can reach this page's UI
                // thread.
                UIUtility.CurDispatcherQueue = dispatcherQueue;
                ArchiveTask task = this.archiveTasks[this.curIndex];
                // Every instance of this page gets the same UIUtility view model and cancel
                // handlers, so the progress list carries over between the per-task pages.
                this.multiExtractProgressControl.progressBarVM = UIUtility.progressInfoViewModel;
                this.multiExtractProgressControl.OnMultiExtractPbClick += UIUtility.progressInfoViewModel.BtnCancel_Click;
                this.multiExtractProgressControl.OnPbCancelIconClick += UIUtility.progressInfoViewModel.cancelIcon_Click;
                // After PasswordPage stores a password, the archive is reopened with it first,
                // because opening must succeed before extraction.
                if (task.ExtractResult == ExtractArchiveResult.OpenArchiveNeedPassword)
                {
                    switch (await task.Archive.OpenWithPasswordAsync(task.RootFolder.Name, task.Archive.ArchiverPsd))
                    {
                        case OpenArchiveResult.Cancel:
                            task.ExtractResult = ExtractArchiveResult.Cancel;
                            break;
                        case OpenArchiveResult.Success:
                            task.ExtractResult = ExtractArchiveResult.OpenArchiverSuccess;
                            break;
                        case OpenArchiveResult.OpenArchiveFailed:
                            // Keeping OpenArchiveNeedPassword makes the check below skip
                            // extraction and the switch send the user back to PasswordPage.
                            task.ExtractResult = ExtractArchiveResult.OpenArchiveNeedPassword;
                            break;
                        default:
                            break;
                    }
                }
                // These four results mean the task is already settled or cannot go on, so
                // extraction is skipped and only the routing below runs; for example a task marked
                // Cancel by PasswordPage's cancel button moves straight to the next index.
                // OpenArchiverSuccess and any other result go on to extraction.
                if (!(task.ExtractResult == ExtractArchiveResult.Success || task.ExtractResult == ExtractArchiveResult.ExtractArchiveFailed || task.ExtractResult == ExtractArchiveResult.Cancel || task.ExtractResult == ExtractArchiveResult.OpenArchiveNeedPassword))
                {
                    CustomConfigInfo config = new CustomConfigInfo()
                    {
                        IsNeedCreateParentFolder = false,
                        IsOverWriteMode = false,
                        IsNeedAutoRename = false
                    };
                    // For "photos.zip" the target folder name is "photos".
                    string baseFileName = System.IO.Path.GetFileNameWithoutExtension(task.RootFolder.Name);
                    // Split volumes carry a second extension: "photos.zip.001" becomes
                    // "photos.zip" above and "photos" here.
                    if (task.IsArchiveSplitType)
                    {
                        baseFileName = System.IO.Path.GetFileNameWithoutExtension(baseFileName);
                    }

                    // With an output folder of D:\Out and base name photos this gives
                    // D:\Out\photos.
                    string outputPath = this.outputFolder.Path + "\\" + baseFileName;
                    // Either an existing folder or an existing file at that path counts as a clash
                    // and turns on IsNeedAutoRename.
                    bool isExist = await FileUtility.FolderExistAsync(outputPath);
                    if (!isExist)
                        isExist = await FileUtility.FileExistAsync(outputPath);

                    if (isExist)
                    {
                        config.IsNeedAutoRename = true;
                    }

                    // The returned result replaces the task's state, so the switch below routes on
                    // the extraction outcome.
                    task.ExtractResult = await task.Archive.ExtractAsync(null, outputPath, config);
                }

                switch (task.ExtractResult)
                {
                    case ExtractArchiveResult.Cancel:
                        Dictionary<string, string> paramObj = new Dictionary<string, string>
                        {
                            { "param","multiple" }
                        };
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.Cancel", paramObj, null);

                        // Marks this archive's progress bar as errored on the UI thread; awaiting
                        // Task.Run only waits until the callback is queued, not until it runs.
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                UIUtility.NotifyUpdateProgressbarErrorState(task.Archive, true);
                            });
                        });
                        // The last index ends the batch with the summary step; every earlier index
                        // advances to a fresh instance of this page.
                        if (this.curIndex == this.archiveTasks.Count - 1)
                        {
                            await this.HandleExtractResult();
                            break;
                        }
                        NavigateArgsForSimpleWindow args1 = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex + 1);
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                // The progress list is refreshed before the next page instance
                                // takes over the next task.
                                UIUtility.NotifyUpdateProgressBarList();
                                this.curWindow.mainframe.Navigate(typeof(MultiExtractProgressPage), args1, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                            });
                        });
                        break;


                    // Every password outcome returns to PasswordPage at the same index, so the
                    // same task is retried once a password is entered.
                    case ExtractArchiveResult.WrongPassword:
                    case ExtractArchiveResult.NeedPassword:
                    case ExtractArchiveResult.OpenArchiveNeedPassword:
                        Dictionary<string, string> paramObj2 = new Dictionary<string, string>
                        {
                            { "param","multiple" }
                        };
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.NeedPassword", paramObj2, null);

                        NavigateArgsForSimpleWindow args2 = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex);
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                this.curWindow.mainframe.Navigate(typeof(PasswordPage), args2, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                            });
                        });
                        break;
                    case ExtractArchiveResult.Success:
                        Dictionary<string, string> paramObj3 = new Dictionary<string, string>
                        {
                            { "param","multiple" }
                        };
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.Success", paramObj3, null);

                        // Same advance-or-finish rule as the Cancel case, but the progress bar is
                        // not flagged as errored.
                        if (this.curIndex == this.archiveTasks.Count - 1)
                        {
                            await this.HandleExtractResult();
                            break;
                        }
                        NavigateArgsForSimpleWindow args3 = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex + 1);
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                UIUtility.NotifyUpdateProgressBarList();
                                this.curWindow.mainframe.Navigate(typeof(MultiExtractProgressPage), args3, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                            });
                        });
                        break;


                    case ExtractArchiveResult.ExtractArchiveFailed:
                        Dictionary<string, string> paramObj4 = new Dictionary<string, string>
                        {
                            { "param","multiple" }
                        };
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.ExtractArchiveFailed", paramObj4, null);

                        // Failures flag the bar the same way cancellations do, then follow the
                        // same advance-or-finish rule.
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                UIUtility.NotifyUpdateProgressbarErrorState(task.Archive, true);
                            });
                        });

                        if (this.curIndex == this.archiveTasks.Count - 1)
                        {
                            await this.HandleExtractResult();
                            break;
                        }
                        NavigateArgsForSimpleWindow args4 = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex + 1);
                        await Task.Run(() =>
                        {
                            dispatcherQueue.TryEnqueue(() =>
                            {
                                UIUtility.NotifyUpdateProgressBarList();
                                this.curWindow.mainframe.Navigate(typeof(MultiExtractProgressPage), args4, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                            });
                        });
                        break;
                    // Any other result is only recorded and logged; nothing navigates, so the
                    // window stays on this page.
                    default:

                        Dictionary<string, string> paramObj5 = new Dictionary<string, string>
                        {
                            { "param","multiple" },
                             { "result",task.ExtractResult.ToString() }
                        };
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", paramObj5, null);

                        log.Info("SingleExtractProgressBarPage.ExtractResult is:" + task.ExtractResult.ToString());
                        break;
                }
            }
            catch (Exception ex)
            {
                // Exceptions, including any from HandleExtractResult, are reported as unknown
                // failures and also leave the window on this page.
                Dictionary<string, string> paramObj6 = new Dictionary<string, string>
                {
                    { "param","multiple" },
                     { "result",ex.Message }
                };
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", paramObj6, null);

                log.Info("SingleExtractProgressBarPage.Exception.Message:" + ex.Message);
                log.Info("SingleExtractProgressBarPage.Exception.StackTrace:" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Sorts every task into failed, canceled and succeeded, then picks the final step. Any
        /// failure outranks success, and the window closes only when nothing failed and nothing
        /// succeeded.
        /// </summary>
        private async Task HandleExtractResult()
        {
            List<ArchiveTask> failedTasks = new List<ArchiveTask>();
            List<ArchiveTask> canceledTasks = new List<ArchiveTask>();
            List<ArchiveTask> succeededTasks = new List<ArchiveTask>();
            foreach (ArchiveTask task in this.archiveTasks)
            {
                // Only Success and Cancel are sorted apart; any other result, including the
                // password states, counts as a failure.
                if (task.ExtractResult == ExtractArchiveResult.Success)
                {
                    succeededTasks.Add(task);
                }
                else if (task.ExtractResult == ExtractArchiveResult.Cancel)
                {
                    canceledTasks.Add(task);
                }
                else
                {
                    failedTasks.Add(task);
                }
                // Per-archive extension statistics are sent as indented JSON only when the archive
                // recorded at least one entry.
                if (task.Archive.fileExtensionCount.Count > 0)
                {
                    Dictionary<string, string> paramObj = new Dictionary<string, string>
                    {
                        { "fileExtension",JsonConvert.SerializeObject(task.Archive.fileExtensionCount,Formatting.Indented)}
                    };
                    TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.ExtractFile.Extension", paramObj, null);
                }
            }
            foreach (ArchiveTask skippedTask in this.skippedTasks)
            {
                // A skipped task takes the outcome of a processed task with the same ArchivePath,
                // and a failed match wins over a canceled one; with no match it counts as
                // succeeded. For example, if a processed a.zip failed, a skipped a.zip gets that
                // same failure result.
                ArchiveTask canceledTask = canceledTasks.Find(item => item.ArchivePath == skippedTask.ArchivePath);
                ArchiveTask failedTask = failedTasks.Find(item => item.ArchivePath == skippedTask.ArchivePath);
                if (failedTask == null && canceledTask == null)
                {
                    skippedTask.ExtractResult = ExtractArchiveResult.Success;
                    succeededTasks.Add(skippedTask);
                }
                else if (failedTask != null)
                {
                    skippedTask.ExtractResult = failedTask.ExtractResult;
                    failedTasks.Add(skippedTask);
                }
                else
                {
                    skippedTask.ExtractResult = canceledTask.ExtractResult;
                    canceledTasks.Add(skippedTask);
                }
                // Skipped tasks are appended to archiveTasks so the success page receives the
                // full list.
                this.archiveTasks.Add(skippedTask);
            }
            // For example, 2 succeeded and 1 canceled takes the success path, 1 failed and 3
            // succeeded takes the failure path, and 0 succeeded with 0 failed, such as all
            // canceled, closes the window.
            if (failedTasks.Count == 0 && succeededTasks.Count > 0)
            {
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.ExtractAll.Success");
                unzip.Common.CommConfigHelper.SetUncompressResult(true);
                // Which completion page opens depends on this check; the value is read before
                // queuing, so the UI callback needs no await.
                bool isCleaneroneInstalled = await PromoteUtility.isCleanerOneInstalled();
                // The completion page gets the full list, which now includes the skipped tasks.
                NavigateArgsForSimpleWindow args = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex);
                await Task.Run(() =>
                {
                    dispatcherQueue.TryEnqueue(() =>
                    {
                        if (isCleaneroneInstalled)
                        {
                            this.curWindow.mainframe.Navigate(typeof(UnCompressCompletePage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                        }
                        else
                        {
                            this.curWindow.mainframe.Navigate(typeof(UnCompressPageCompleteDownloadPage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                        }
                    });
                });
            }
            else if (failedTasks.Count > 0)
            {
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.ExtractAll.Failed");
                // The failure page receives only the failed tasks and no skipped list.
                NavigateArgsForSimpleWindow args = new NavigateArgsForSimpleWindow(failedTasks, null, this.outputFolder, this.curWindow, this.curIndex);
                await Task.Run(() =>
                {
                    dispatcherQueue.TryEnqueue(() =>
                    {
                        this.curWindow.mainframe.Navigate(typeof(UnCompressMultiFailPage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                    });
                });
            }
            else
            {
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.ExtractAll.Canceled");
                Microsoft.UI.Xaml.Window curWindow = (Microsoft.UI.Xaml.Application.Current as App).mainwindow;
                // The window is closed only when the app's main window is a SimpleWindow.
                if (curWindow is SimpleWindow)
                    (curWindow as SimpleWindow).CloseCurrentWindow();
            }
        }
    }
}
