/*
 * Runs one compression job inside the simple window, shows its progress and closes the window
 * afterwards. The constructor sizes the window to the progress control and sets its title and
 * icon. OnNavigatedTo reads a CompressArgsForSimpleWindow navigation parameter and hands the
 * files, settings and this page's dispatcher queue to a CompressArchiveDelegate, then awaits its
 * result. The control's click event is wired to BtnCancel_Click, which cancels that same delegate,
 * so a cancel comes back as a Cancel result or a TaskCanceledException. On success the target's
 * folder opens with the output selected, and on cancel the target file is deleted.
 */
using log4net;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using SevenZipRT;
using System;
using System.IO;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using unzip.Common;
using unzip.Intermediate;
using unzip.Model;
using unzip.userControl;
using unzip.Utility;
using unzip.ViewModel;
using Windows.System;
using DispatcherQueue = Microsoft.UI.Dispatching.DispatcherQueue;
using CompressArchiveResult = SevenZipRT.CompressArchiveResult;

namespace unzip.RightMenuView
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class CompressProgressBarPage : Page
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(SingleExtractProgressBarPage));
        /// <summary>
        /// Captured in OnNavigatedTo and also published through UIUtility.CurDispatcherQueue, so
        /// other UI helpers post to this page's thread.
        /// </summary>
        private DispatcherQueue dispatcherQueue;
        /// <summary>
        /// Held in a field so BtnCancel_Click can reach the running job; it stays null until
        /// OnNavigatedTo creates it.
        /// </summary>
        private CompressArchiveDelegate compressArchiveDelegate;

        public CompressProgressBarPage()
        {
            this.InitializeComponent();
            (Microsoft.UI.Xaml.Application.Current as App).SetSimpleWindowSize((int)compressProgressBarControl.Width, (int)compressProgressBarControl.Height);
            compressProgressBarControl.PbTitle = ResMgr.T("COMPRESS_PROGRESSBAR_TIPS");
            compressProgressBarControl.IconSource = DlgImage.Compressing;
            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.CompressProgressBarPage.Show", null);
        }

        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            // Declared outside the try so the catch blocks can delete it; it is also the folder
            // anchor and the fallback selection.
            Windows.Storage.StorageFile copyFile = null;
            base.OnNavigatedTo(e);

            CompressArgsForSimpleWindow args = e.Parameter as CompressArgsForSimpleWindow;
            // Both returns happen before the try, so the finally never runs and the window stays
            // open.
            if (args == null) { return; }
            if (args.FilesInArchive == null) { return; }
            copyFile = args.TargetFile;

            try
            {
                dispatcherQueue = DispatcherQueue;
                UIUtility.CurDispatcherQueue = dispatcherQueue;

                // The delegate is given this same object, so progress it writes shows in the
                // control; no Archive is bound at the start.
                compressProgressBarControl.progressBarVM = new ArchiveProgressInfo()
                {
                    Archive = null,
                };

                // Subscribed before compression starts so Cancel works during the await below.
                compressProgressBarControl.OnSigleExtractPbClick += BtnCancel_Click;
                compressArchiveDelegate = new CompressArchiveDelegate(args.FilesInArchive, compressProgressBarControl.progressBarVM,
                    DispatcherQueue, args.CompressPath, args.CompressType, args.CompressLevel, args.CompressPassword);
                CompressArchiveResult archiveResult = await compressArchiveDelegate.CompressArchiveAsync();
                switch (archiveResult)
                {
                    case CompressArchiveResult.Success:
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Compress.Success", null);
                        CommConfigHelper.SetCompressResult(true);
                        var parentFolder = await copyFile.GetParentAsync();

                        var folderLauncherOptions = new FolderLauncherOptions();
                        folderLauncherOptions.DesiredRemainingView = Windows.UI.ViewManagement.ViewSizePreference.Default;
                        // Cleared so exactly one item ends up selected.
                        folderLauncherOptions.ItemsToSelect.Clear();
                        var outputFilePath = compressArchiveDelegate.OutputFilePath;
                        // Only the file name is looked up, and only in the target's parent folder;
                        // if nothing with that name is there, the target file itself is selected
                        // instead.
                        var file = await parentFolder.TryGetItemAsync(Path.GetFileName(outputFilePath));
                        if (file != null)
                        {
                            folderLauncherOptions.ItemsToSelect.Add(file);
                        }
                        else
                        {
                            folderLauncherOptions.ItemsToSelect.Add(copyFile);
                        }
                        await Launcher.LaunchFolderAsync(parentFolder, folderLauncherOptions);

                        // Checked only after the folder has been opened, so any default-app prompt
                        // follows it.
                        if (CommConfigHelper.IsNeedFileExtDlg())
                        {
                            UIUtility.NotifySetDefault();
                        }

                        break;
                    case CompressArchiveResult.Cancel:
                        TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Compress.Cancel", null);
                        // A cancelled job removes the target file.
                        await copyFile.DeleteAsync();
                        break;
                    // Failed and any other result do nothing here; the finally block still closes
                    // the window.
                    case CompressArchiveResult.Failed:
                    default:
                        break;
                }
            }
            catch (TaskCanceledException)
            {
                await copyFile.DeleteAsync();
            }
            catch (Exception ex)
            {
                log.Debug($"Compress failed: {ex}");
            }
            finally
            {
                // The window is closed only when the app's main window is a SimpleWindow.
                var win = (Microsoft.UI.Xaml.Application.Current as App).mainwindow;
                if (win is SimpleWindow)
                {
                    (win as SimpleWindow).CloseCurrentWindow();
                }
            }
        }

        public void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            // The null check makes a click before OnNavigatedTo has built the delegate do nothing.
            compressArchiveDelegate?.Cancel();
        }
    }
}
