/*
 * Completion page for extraction in the simple window that also offers a download. Navigation
 * stores the output folder and the archive tasks. The open-folder handler then opens that folder
 * in the file explorer with each extracted item selected. The other two buttons close the window,
 * the download one only after the download call finishes, and each button sends a telemetry event
 * first.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using unzip.Model;
using unzip.Utility;
using log4net;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.System;
using Windows.UI.ViewManagement;

namespace unzip.RightMenuView
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressPageCompleteDownloadPage : Page
    {
        public UnCompressPageCompleteDownloadPage()
        {
            // Must run before the sizing call, which reads the control's Width and Height.
            this.InitializeComponent();

            ((App)Application.Current).SetSimpleWindowSize((int)UnCompressPageCompleteDownloadControl.Width, (int)UnCompressPageCompleteDownloadControl.Height);

            Utility.TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.UnCompressCompletePromotePage.Show");
        }

        private StorageFolder outputFolder;
        private List<unzip.DO.ArchiveTask> archiveTasks;

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            if (!(e.Parameter is NavigateArgsForSimpleWindow args)) 
            {
                return;
            }

            // Without an output folder, neither field is set and both stay null.
            if (args.OutputFolder == null) 
            {
                return;
            }
            this.outputFolder = args.OutputFolder;
            this.archiveTasks = args.ArchiveTasks;

        }

        private void unCompressPageCompleteDownloadControl_OnNotOpenClick(object sender, RoutedEventArgs e)
        {
            var curwindow = ((App)Application.Current).mainwindow;
            if (curwindow is SimpleWindow)
            {
                ((SimpleWindow)curwindow).CloseCurrentWindow();
            }
        }

        private async Task unCompressPageCompleteDownloadControl_OnOpenFolderClick(object sender, RoutedEventArgs e)
        {
            Utility.TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.PromoteOpenFolderBtn.Click");

            var folderLaunchOptions = new FolderLauncherOptions();
            folderLaunchOptions.DesiredRemainingView = ViewSizePreference.Default;
            // Leaves only the extracted items marked for selection when the folder opens.
            folderLaunchOptions.ItemsToSelect.Clear();
            foreach (var t in this.archiveTasks)
            {
                // Each item is looked up in the output folder by the last segment of its path, so
                // a path ending in \out\photos selects the entry photos; tasks with no path are
                // skipped.
                var fullPath = t.Archive.OutputFolderPath;
                if (fullPath == null)
                {
                    continue;
                }
                var fileName = Path.GetFileName(fullPath);
                // Awaited one at a time, so items are added in task order.
                var file = await this.outputFolder.GetItemAsync(fileName);
                folderLaunchOptions.ItemsToSelect.Add(file);
            }

            // The window is closed only after the launch call has returned.
            await Launcher.LaunchFolderAsync(this.outputFolder, folderLaunchOptions);

            var curwindow = ((App)Application.Current).mainwindow;
            if (curwindow is SimpleWindow)
            {
                ((SimpleWindow)curwindow).CloseCurrentWindow();
            }

        }

        private async void unCompressPageCompleteDownloadControl_OnDownloadClick(object sender, RoutedEventArgs e)
        {
            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.PromoteDownloadBtn.Click");
            TelemetryHelper.SendTcLogEvent("rightmenu.uncompress.page", "promotion.cop.click");

            // Closing waits until the download call has completed.
            await PromoteUtility.DownloadCleanerone();
            var curwindow = ((App)Application.Current).mainwindow;
            if (curwindow is SimpleWindow)
            {
                ((SimpleWindow)curwindow).CloseCurrentWindow();
            }
        }

    }
}
