/*
 * Collects a password for the archive at a given index of the batch and routes back to extraction.
 * OnNavigatedTo stores the task list, skipped list, output folder, window and index from
 * NavigateArgsForSimpleWindow and fills the password control. The OK handler saves the password on
 * that task's archive and returns to the single or multi progress page at the same index. The
 * cancel handler closes a one-archive window, or marks the task canceled and returns to
 * MultiExtractProgressPage, which then moves on to the next index.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using System.Collections.Generic;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using unzip.DO;
using unzip.userControl;
using unzip.Utility;
using unzip.Model;

// To learn more about WinUI, the WinUI project structure,
// and more about our project templates, see: http://aka.ms/winui-project-info.

namespace unzip.RightMenuView
{
    /// <summary>
    /// An page that handle password. It can be used on its own, or navigated to within a Frame.
    /// </summary>
    /// 
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class PasswordPage : Page
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(SingleExtractProgressBarPage));
        private SimpleWindow curWindow;
        private Windows.Storage.StorageFolder outputFolder;

        private List<ArchiveTask> archiveTasks;
        private List<ArchiveTask> skippedTasks;
        private int curIndex;


        public PasswordPage()
        {
            this.InitializeComponent();
            var curApp = Microsoft.UI.Xaml.Application.Current as App;
            curApp.SetSimpleWindowSize((int)this.psdControl.Width, (int)this.psdControl.Height);

            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.PasswordPage.Show");
        }
        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            NavigateArgsForSimpleWindow navArgs = e.Parameter as NavigateArgsForSimpleWindow;
            if (navArgs == null)
                return;
            if (navArgs.ArchiveTasks == null || navArgs.OutputFolder == null || navArgs.SimpleWindow == null)
                return;
            this.archiveTasks = navArgs.ArchiveTasks;
            this.skippedTasks = navArgs.SkippedTasks;
            this.outputFolder = navArgs.OutputFolder;
            this.curWindow = navArgs.SimpleWindow;
            this.curIndex = navArgs.CurIndex;
            ArchiveTask archiveTask = this.archiveTasks[this.curIndex];
            // The control is told whether this archive is one of several.
            this.psdControl.IsMultiple = this.archiveTasks.Count > 1;
            this.psdControl.FileName = archiveTask.RootFolder.Name;
            // A password already stored on the archive means one was entered and extraction still
            // came back here, so the wrong-password tip is shown.
            if (archiveTask.Archive.ArchiverPsd != null)
            {
                this.psdControl.ShowWrongPasswordTip(true);
                TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.Extract.ShowPasswordTip");
            }
        }

        private void psdControl_OnOkClick(object sender, RoutedEventArgs e)
        {
            // Storing the password on the archive lets MultiExtractProgressPage reopen it with
            // OpenWithPasswordAsync.
            this.archiveTasks[this.curIndex].Archive.ArchiverPsd = this.psdControl.Password;

            NavigateArgsForSimpleWindow args = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, this.curWindow, this.curIndex);
            // The navigation is queued from a thread-pool task and not awaited, so this handler
            // returns before the page changes.
            Task.Run(() =>
            {
                this.DispatcherQueue.TryEnqueue(() =>
                {
                    // A single archive goes back to SingleExtractProgressBarPage; a batch returns
                    // to MultiExtractProgressPage at the same index to retry that task.
                    if (this.archiveTasks.Count == 1)
                    {
                        curWindow.mainframe.Navigate(typeof(SingleExtractProgressBarPage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                    }
                    else
                    {
                        curWindow.mainframe.Navigate(typeof(MultiExtractProgressPage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());

                    }
                });
            });
        }

        private void psdControl_OnCancelClick(object sender, RoutedEventArgs e)
        {
            Microsoft.UI.Xaml.Window curWindow = (Microsoft.UI.Xaml.Application.Current as App).mainwindow;
            // Nothing happens unless the app's main window is a SimpleWindow.
            if (curWindow is SimpleWindow)
            {
                if (this.archiveTasks.Count == 1)
                {
                    (curWindow as SimpleWindow).CloseCurrentWindow();
                }
                else
                {
                    // Marking the task Cancel makes MultiExtractProgressPage skip its extraction
                    // at this same index and advance to the next one, or finish the batch if it
                    // was the last.
                    this.archiveTasks[this.curIndex].Archive.Cancel();
                    this.archiveTasks[this.curIndex].ExtractResult = SevenZipRT.ExtractArchiveResult.Cancel;
                    NavigateArgsForSimpleWindow args = new NavigateArgsForSimpleWindow(this.archiveTasks, this.skippedTasks, this.outputFolder, curWindow as SimpleWindow, this.curIndex);
                    Task.Run(() =>
                    {
                        this.DispatcherQueue.TryEnqueue(() =>
                        {
                            (curWindow as SimpleWindow).mainframe.Navigate(typeof(MultiExtractProgressPage), args, new Microsoft.UI.Xaml.Media.Animation.SuppressNavigationTransitionInfo());
                        });
                    });
                }
            }
        }
    }
}
