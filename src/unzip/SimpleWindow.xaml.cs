using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Media.Animation;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using unzip.Common;
using unzip.DO;
using unzip.Intermediate;
using unzip.Model;
using unzip.RightMenuView;
using unzip.Utility;
using unzip.ViewModel;
using Windows.Storage;

namespace unzip
{
    /// <summary>
    /// The small window of the context-menu operations: its frame shows one RightMenuView page at a
    /// time, and each page sizes the window to its control.
    /// </summary>
    public sealed partial class SimpleWindow : Window
    {
        public SimpleWindow()
        {
            this.InitializeComponent();
            Title = ThisPackage.Instance.DisplayName;
        }

        /// <summary>
        /// Closes this window.
        /// </summary>
        public void CloseCurrentWindow()
        {
            this.Close();
        }

        /// <summary>
        /// Extracts each archive into a folder named after it inside outputFolder, in the simple
        /// window: the progress page for one archive or several, which then runs the password,
        /// completion and failure pages. An archive given twice (or two volumes of one split
        /// archive) is extracted once.
        /// </summary>
        public static async Task StartExtractAsync(IReadOnlyList<StorageFile> archives, StorageFolder outputFolder)
        {
            SimpleWindow window = GetOrCreate();
            var archiveTasks = new List<ArchiveTask>();
            var skippedTasks = new List<ArchiveTask>();
            foreach (var file in archives)
            {
                // As the extract page does, a volume of a split archive opens its first volume.
                string archivePath = UnCompressPage.HandleSplitArchivePath(file.Path);
                if (!await FileUtility.FileExistAsync(archivePath))
                {
                    archivePath = file.Path;
                }

                // As the extract page does: an archive given again shares the opened one and is not
                // extracted again; it takes that one's result at the end.
                ArchiveTask opened = archiveTasks.Find(item => item.ArchivePath == archivePath);
                var archive = opened?.Archive ?? new Archive();
                var task = new ArchiveTask(archive, file.Path) { ArchivePath = archivePath, IsArchiveSplitType = UnCompressPage.IsSplitType(file.Path) };
                if (opened != null)
                {
                    skippedTasks.Add(task);
                    continue;
                }

                // The pages ask for the password of an archive that needs one and list one that
                // cannot be opened as failed.
                SevenZipRT.OpenArchiveResult openResult = await archive.OpenAsync(archivePath);
                if (openResult == SevenZipRT.OpenArchiveResult.NeedPassword)
                {
                    task.ExtractResult = SevenZipRT.ExtractArchiveResult.OpenArchiveNeedPassword;
                }
                else if (openResult != SevenZipRT.OpenArchiveResult.Success)
                {
                    task.ExtractResult = SevenZipRT.ExtractArchiveResult.ExtractArchiveFailed;
                }
                archiveTasks.Add(task);
            }

            UIUtility.NotifyClearProgressbarInfo();
            foreach (var task in archiveTasks)
            {
                UIUtility.NotifyAddProgressbarInfo(new ArchiveProgressInfo { Archive = task.Archive, SrcRootFolder = task.RootFolder.Name });
            }

            var args = new NavigateArgsForSimpleWindow(archiveTasks, skippedTasks, outputFolder, window, 0);
            window.mainframe.Navigate(archiveTasks.Count == 1 ? typeof(SingleExtractProgressBarPage) : typeof(MultiExtractProgressPage),
                args, new SuppressNavigationTransitionInfo());
        }

        /// <summary>
        /// Compresses the items into targetFolder\archiveName.format (a free name is taken when it
        /// exists) in the simple window; a folder goes in whole under its own name. Null options
        /// mean zip, Normal level, no password.
        /// </summary>
        public static async Task StartCompressAsync(IReadOnlyList<IStorageItem> items, string targetFolder, string archiveName, CompressOptionDialogResult options)
        {
            options ??= new CompressOptionDialogResult();
            StorageFolder folder = await StorageFolder.GetFolderFromPathAsync(targetFolder);
            StorageFile targetFile = await folder.CreateFileAsync(archiveName + "." + options.Format, CreationCollisionOption.GenerateUniqueName);

            var filesInArchive = new Dictionary<Guid, ArchiveItem>();
            foreach (var item in items)
            {
                var properties = await item.GetBasicPropertiesAsync();
                var guid = Guid.NewGuid();
                filesInArchive.Add(guid, new ArchiveItem(guid, properties.Size, item.DateCreated, properties.DateModified, properties.DateModified,
                    item.Name, item.Path, item.IsOfType(StorageItemTypes.Folder), item as StorageFile, item as StorageFolder));
            }

            SimpleWindow window = GetOrCreate();
            var args = new CompressArgsForSimpleWindow(targetFile, filesInArchive, targetFile.Path, options.Format, options.Level, options.Password);
            window.mainframe.Navigate(typeof(CompressProgressBarPage), args, new SuppressNavigationTransitionInfo());
        }

        /// <summary>
        /// The app's simple window when it is the main window; otherwise a new one, which is the
        /// main window until it closes.
        /// </summary>
        private static SimpleWindow GetOrCreate()
        {
            var app = (App)Application.Current;
            if (app.mainwindow is SimpleWindow simpleWindow)
            {
                return simpleWindow;
            }

            Window previous = app.mainwindow;
            simpleWindow = new SimpleWindow();
            simpleWindow.Closed += (sender, e) => app.mainwindow = previous;
            app.mainwindow = simpleWindow;
            simpleWindow.Activate();
            return simpleWindow;
        }
    }
}
