/*
 * Drives a single-archive extraction in the simple window. After navigation it takes the first
 * task from the navigation arguments. If opening the archive needs a password, it retries the open
 * with the stored one; otherwise it extracts into a subfolder of the output folder named after the
 * archive. The resulting ExtractArchiveResult picks the next step: close the window on cancel, go
 * to the password page, open the result or show a completion page on success, or show the failure
 * page. Every navigation is enqueued on the page's dispatcher queue, which is stored in a field at
 * the start of the try block.
 */
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using unzip.Common;
using unzip.DO;
using unzip.Model;
using unzip.Utility;
using Windows.Storage;
using Windows.System;
using log4net;
using SevenZipRT;
using Windows.UI.WindowManagement;
using WinRT;
using DispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue;

namespace unzip.RightMenuView
{
    public sealed partial class SingleExtractProgressBarPage : Page
    {
        /// <summary>
        /// Set from the page's own DispatcherQueue inside OnNavigatedTo; navigateFailPage and the
        /// enqueued navigation lambdas read it, so it must be assigned before any of them run.
        /// </summary>
        private DispatcherQueue dispatcherQueue;
        private static readonly ILog log = LogManager.GetLogger(typeof(SingleExtractProgressBarPage));

        /// <summary>
        /// Sizes the simple window to the progress control's declared width and height, sets the
        /// localized title shown with the bar, and records a show event.
        /// </summary>
        public SingleExtractProgressBarPage()
        {
            this.InitializeComponent();
            ((App)App.Current).SetSimpleWindowSize((int)sigleExtractProgressBarControl.Width, (int)sigleExtractProgressBarControl.Height);
            sigleExtractProgressBarControl.PbTitle = ResMgr.T("UNCOMPRESS_PROGRESSBAR_TIPS");
            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.SingleExtractProgressBarPage.Show");
        }

        /// <summary>
        /// async void, so any exception escaping the try would be unobserved; everything after the
        /// argument checks is wrapped, reported as telemetry and ends on the failure page.
        /// </summary>
        protected async override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            // A missing or wrongly typed parameter is only reported to telemetry; the method
            // returns and the page stays as it is, with no navigation.
            var args = e.Parameter as NavigateArgsForSimpleWindow;
            if (args == null)
            {
                var param = new Dictionary<string, string>
                {
                    {"param","single"},
                    {"result","invalidNavParam"}
                };
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", param);
                return;
            }

            // SkippedTasks is not checked here; whatever it holds, including null, is passed on
            // unchanged to the next pages.
            if (args.ArchiveTasks == null || args.OutputFolder == null || args.SimpleWindow == null)
            {
                var param = new Dictionary<string, string>
                {
                    {"param","single"},
                    {"result","emptyNavParam"}
                }; 
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", param);
                return;
            }

            List<ArchiveTask> archiveTasks = args.ArchiveTasks;
            List<ArchiveTask> skippedTasks = args.SkippedTasks;
            var outputFolder = args.OutputFolder;
            var curWindow = args.SimpleWindow;

            // Local helper shared by the failure case and the catch block; it captures curWindow
            // and reads the dispatcherQueue field when called, so it relies on that field having
            // been set at the top of the try block.
            void navigateFailPage()
            {
                dispatcherQueue.TryEnqueue(() =>
                {
                    curWindow.mainframe.Navigate(typeof(UnCompressFailPage), null, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                });
            }

            try
            {
                // Stored first so that, if a later step throws, the catch block can still enqueue
                // the failure navigation; the same queue is also published through UIUtility.
                dispatcherQueue = DispatcherQueue;
                UIUtility.CurDispatcherQueue = dispatcherQueue;
                // Only the first task is handled; an empty list throws here and ends in the catch
                // block and the failure page.
                var archiveTask = archiveTasks[0];
                // The progress control is bound to the first entry of the shared progress view
                // model, matching the single task, and its button is wired to the shared cancel
                // handler.
                sigleExtractProgressBarControl.progressBarVM = UIUtility.progressInfoViewModel.ProgressInfos[0];
                sigleExtractProgressBarControl.OnSigleExtractPbClick += UIUtility.progressInfoViewModel.BtnCancel_Click;

                // Open results map onto ExtractResult as follows: Cancel becomes Cancel and
                // Success becomes OpenArchiverSuccess. OpenArchiveFailed maps back to
                // OpenArchiveNeedPassword, which the extraction check below skips and the switch
                // sends to the password page. Any other open result leaves ExtractResult
                // unchanged.
                if (archiveTask.ExtractResult == ExtractArchiveResult.OpenArchiveNeedPassword)
                {
                    var openArchiveResult = await archiveTask.Archive.OpenWithPasswordAsync(archiveTask.RootFolder.Name, archiveTask.Archive.ArchiverPsd);
                    if (openArchiveResult == OpenArchiveResult.Cancel)
                    {
                        archiveTask.ExtractResult = ExtractArchiveResult.Cancel;
                    }
                    else if (openArchiveResult == OpenArchiveResult.Success)
                    {
                        archiveTask.ExtractResult = ExtractArchiveResult.OpenArchiverSuccess;
                    }
                    else if (openArchiveResult == OpenArchiveResult.OpenArchiveFailed)
                    {
                        archiveTask.ExtractResult = ExtractArchiveResult.OpenArchiveNeedPassword;
                    }
                }

                // Extraction runs for any state other than the four listed, for example
                // OpenArchiverSuccess after a successful open above.
                if (archiveTask.ExtractResult != ExtractArchiveResult.Success && archiveTask.ExtractResult != ExtractArchiveResult.ExtractArchiveFailed && archiveTask.ExtractResult != ExtractArchiveResult.Cancel && archiveTask.ExtractResult != ExtractArchiveResult.OpenArchiveNeedPassword)
                {
                    // Starts with no parent folder, no overwrite and no auto-rename; auto-rename
                    // is switched on only when the target name is already taken.
                    CustomConfigInfo customConfigInfo = new CustomConfigInfo { IsNeedCreateParentFolder = false, IsOverWriteMode = false, IsNeedAutoRename = false };
                    // 解压路径处理
                    var folderName = Path.GetFileNameWithoutExtension(archiveTask.RootFolder.Name);
                    // Split archives carry a second extension to strip. For example, a RootFolder
                    // name of "data.part1.rar" gives "data.part1" and then "data", so the output
                    // path becomes the output folder path plus "\data".
                    if (archiveTask.IsArchiveSplitType)
                    {
                        folderName = Path.GetFileNameWithoutExtension(folderName);
                    }
                    var outputPath = $"{outputFolder.Path}\\{folderName}";
                    // A file with the same name counts as taken just like a folder, since either
                    // would collide with the new folder.
                    var isExistFolder = await FileUtility.FolderExistAsync(outputPath);
                    if (!isExistFolder)
                    {
                        isExistFolder = await FileUtility.FileExistAsync(outputPath);
                    }
                    if (isExistFolder == true)
                    {
                        customConfigInfo.IsNeedAutoRename = true;
                    }
                    // The returned result replaces ExtractResult and is what the switch below
                    // dispatches on.
                    archiveTask.ExtractResult = await archiveTask.Archive.ExtractAsync(null, outputPath, customConfigInfo);
                }

                switch (archiveTask.ExtractResult)
                {
                    // Cancel closes the simple window directly, without moving to another page.
                    case ExtractArchiveResult.Cancel:
                        {
                            var param = new Dictionary<string, string>
                            {
                                {"param","single"}
                            };
                            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.Cancel", param);
                            log.Debug("SimpleWindow.Extract.Cancel.....");
                            curWindow.CloseCurrentWindow();
                        }
                        break;

                    case ExtractArchiveResult.WrongPassword:
                    case ExtractArchiveResult.NeedPassword:
                    case ExtractArchiveResult.OpenArchiveNeedPassword:
                        {
                            var param = new Dictionary<string, string>
                            {
                                {"param","single"}
                            };
                            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.NeedPassword", param);
                            // The same task list, skipped list, output folder and window are
                            // handed to the password page.
                            var navArgs = new NavigateArgsForSimpleWindow(archiveTasks, skippedTasks, outputFolder, curWindow, 0);
                            // Task.Run only moves to the thread pool to enqueue the navigation on
                            // the UI queue; the await finishes once the item is queued, not when
                            // the navigation completes.
                            await Task.Run(() =>
                            {
                                dispatcherQueue.TryEnqueue(() =>
                                {
                                    curWindow.mainframe.Navigate(typeof(PasswordPage), navArgs, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                                });
                            });
                        }
                        break;

                    case ExtractArchiveResult.Success:
                        {
                            var param = new Dictionary<string, string>
                            {
                                {"param","single"}
                            };
                            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.Success", param);
                            log.Debug("SimpleWindow.Extract.Success.....");
                            // The success flag is saved before the branch below; which branch runs
                            // depends on the PromoteUtility check.
                            CommConfigHelper.SetUncompressResult(true);
                            var isCleaneroneInstalled = await PromoteUtility.isCleanerOneInstalled();
                            var navArgs = new NavigateArgsForSimpleWindow(archiveTasks, skippedTasks, outputFolder, curWindow, 0);
                            await Task.Run(() =>
                            {
                                dispatcherQueue.TryEnqueue(async () =>
                                {
                                    // In this branch the extracted folder is opened directly. Its
                                    // name is the last segment of Archive.OutputFolderPath, which
                                    // can differ from the name built above when auto-rename
                                    // applied, and it is looked up inside outputFolder. The
                                    // default-association prompt is shown when configuration asks
                                    // for it, then the window closes.
                                    if (isCleaneroneInstalled)
                                    {
                                        var outputFolderPath = archiveTask.Archive.OutputFolderPath;
                                        var resultFolder = await outputFolder.GetFolderAsync(Path.GetFileName(outputFolderPath));
                                        if (resultFolder != null)
                                        {
                                            await Launcher.LaunchFolderAsync(resultFolder);
                                        }
                                        if (CommConfigHelper.IsNeedFileExtDlg())
                                        {
                                            UIUtility.NotifySetDefault();
                                        }
                                        curWindow.CloseCurrentWindow();
                                    }
                                    else
                                    {
                                        // Otherwise UnCompressPageCompleteDownloadPage receives
                                        // the same navigation arguments.
                                        curWindow.mainframe.Navigate(typeof(UnCompressPageCompleteDownloadPage), navArgs, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                                    }
                                });
                            });
                        }
                        break;

                    case ExtractArchiveResult.ExtractArchiveFailed:
                        {
                            var param = new Dictionary<string, string>
                            {
                                {"param", "single" }
                            };
                            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.Failed", param);
                            // Failure navigation goes through the shared helper on the thread
                            // pool, which enqueues it on the UI queue.
                            await Task.Run(navigateFailPage);
                        }
                        break;

                    // Any result not matched above is only reported and logged; no navigation
                    // happens here, so the progress page remains shown.
                    default:
                        {
                            var param = new Dictionary<string, string>
                            {
                                {"param","single"},
                                {"result",archiveTask.ExtractResult.ToString()}
                            };
                            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", param);
                            log.Info("SingleExtractProgressBarPage.ExtractResult is:" + archiveTask.ExtractResult.ToString());
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the try block, such as a failed open or extraction or a missing
                // first task, is reported with its message, logged with its stack trace and routed
                // to the failure page.
                var param = new Dictionary<string, string>
                {
                    {"param","single"},
                    {"result",ex.Message}
                }; TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.UnknownFailed", param);
                log.Info("SingleExtractProgressBarPage.Exception.Message:" + ex.Message);
                log.Info("SingleExtractProgressBarPage.Exception.StackTrace:" + ex.StackTrace);
                navigateFailPage();
            }
        }
    }
}
