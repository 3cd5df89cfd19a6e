/*
 * Completion page for the simple window. OnNavigatedTo keeps the output folder and task list from
 * the navigation arguments. The open-folder handler launches that folder with each task's
 * extracted item preselected, then closes the simple window, while the other handler only closes
 * it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using unzip.DO;
using unzip.Model;
using unzip.Utility;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using Windows.Storage;
using Windows.System;

namespace unzip.RightMenuView
{
    /// <summary>
    /// 解压完成的页面
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressCompletePage : Page
    {
        /// <summary>
        /// Both are set only in OnNavigatedTo, and only when the arguments and their OutputFolder
        /// are present; the open-folder handler reads both.
        /// </summary>
        private StorageFolder outputFolder;
        private List<ArchiveTask> archiveTasks;

        public UnCompressCompletePage()
        {
            this.InitializeComponent();
            ((App)App.Current).SetSimpleWindowSize((int)unCompressCompleteControl.Width, (int)unCompressCompleteControl.Height);
            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.UnCompressCompletePage.Show");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);

            var args = e.Parameter as NavigateArgsForSimpleWindow;

            if (args == null)
            {
                return;
            }

            // Without an output folder neither field is stored, and the page keeps its defaults.
            if (args.OutputFolder == null)
            {
                return;
            }

            outputFolder = args.OutputFolder;
            archiveTasks = args.ArchiveTasks;
        }

        /// <summary>
        /// Closes only when the app's main window is a SimpleWindow; otherwise the click does
        /// nothing.
        /// </summary>
        private void unCompressCompleteControl_OnNotOpenClick(object sender, RoutedEventArgs e)
        {
            var w = ((App)App.Current).mainwindow;
            if (w is SimpleWindow)
            {
                (w as SimpleWindow).CloseCurrentWindow();
            }
        }

        /// <summary>
        /// For each task with an output path, the item named by that path's last segment is looked
        /// up in outputFolder and added to the selection, so the launched folder opens with the
        /// extracted results selected. Tasks with a null path are skipped. The window closes after
        /// the launch call returns.
        /// </summary>
        private async Task unCompressCompleteControl_OnOpenFolderClick(object sender, RoutedEventArgs e)
        {
            FolderLauncherOptions options = new FolderLauncherOptions();
            options.DesiredRemainingView = Windows.UI.ViewManagement.ViewSizePreference.Default;
            options.ItemsToSelect.Clear();
            foreach (var task in archiveTasks)
            {
                // “全部解压”中存在多压缩包解压相同文件且结果是自动重命名或覆盖的情况，导致文件名与rootfoldername不相同，所以重复定义
                // 问题ARA:51841612
                var outputFolderPath = task.Archive.OutputFolderPath;
                if (outputFolderPath != null)
                {
                    IStorageItem outputStorageFolder = await this.outputFolder.GetItemAsync(Path.GetFileName(outputFolderPath));
                    options.ItemsToSelect.Add(outputStorageFolder);
                }
            }
            await Launcher.LaunchFolderAsync(this.outputFolder, options);

            var w = ((App)App.Current).mainwindow;
            if (w is SimpleWindow)
            {
                (w as SimpleWindow).CloseCurrentWindow();
            }
        }
    }
}
