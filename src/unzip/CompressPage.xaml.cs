using log4net;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Navigation;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Versioning;
using System.Threading.Tasks;
using unzip.Common;
using unzip.Frwk;
using unzip.Model;
using unzip.Utility;
using Windows.Storage;
using Windows.Storage.Pickers;

namespace unzip
{
    /// <summary>
    /// Lists the files and folders to compress (from the pickers, a drop, or the navigation
    /// parameter) and compresses them in a SimpleWindow after the compress options are chosen.
    /// </summary>
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class CompressPage : Page
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CompressPage));

        /// <summary>
        /// The items behind the rows of ViewModel, in the same order.
        /// </summary>
        private readonly List<IStorageItem> storageItems = new List<IStorageItem>();

        /// <summary>
        /// The window that owns the pickers; the app's main window unless the navigation parameter
        /// names one.
        /// </summary>
        public Window MainWindow { get; set; }

        public FileInfoViewModel ViewModel { get; } = new FileInfoViewModel();

        public CompressPage()
        {
            this.InitializeComponent();
            // One instance keeps its list while the user visits other pages.
            NavigationCacheMode = NavigationCacheMode.Required;
            MainWindow = ((App)Application.Current).mainwindow;
            UpdateState();
        }

        /// <summary>
        /// Adds the items of a NavigateArgs or a NavigateArgsForDrop parameter.
        /// </summary>
        protected override async void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (e.Parameter is NavigateArgs args)
            {
                MainWindow = args.MainWindow ?? MainWindow;
                var items = new List<IStorageItem>();
                items.AddRange(args.StorageFiles ?? new List<StorageFile>());
                items.AddRange(args.StorageFolders ?? new List<StorageFolder>());
                await AddItemsAsync(items);
            }
            else if (e.Parameter is NavigateArgsForDrop dropArgs)
            {
                MainWindow = dropArgs.MainWindow ?? MainWindow;
                if (dropArgs.Storages != null)
                {
                    await AddItemsAsync(dropArgs.Storages);
                }
            }
        }

        private async void Page_DragEnter(object sender, DragEventArgs e)
        {
            // Handled here, so the main window's own drop routing does not run as well.
            e.Handled = true;
            await DragDropHelper.ProcessCompressDragEnter(e);
        }

        private async void Page_Drop(object sender, DragEventArgs e)
        {
            e.Handled = true;
            var items = await DragDropHelper.ProcessCompressDrop(e);
            if (items != null)
            {
                await AddItemsAsync(items);
            }
        }

        private async void BtnAddFiles_Click(object sender, RoutedEventArgs e)
        {
            var picker = new FileOpenPicker();
            picker.FileTypeFilter.Add("*");
            // An unpackaged app must give the picker its owner window.
            WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(MainWindow));
            var files = await picker.PickMultipleFilesAsync();
            if (files != null)
            {
                await AddItemsAsync(files);
            }
        }

        private async void BtnAddFolder_Click(object sender, RoutedEventArgs e)
        {
            var picker = new FolderPicker();
            picker.FileTypeFilter.Add("*");
            WinRT.Interop.InitializeWithWindow.Initialize(picker, WinRT.Interop.WindowNative.GetWindowHandle(MainWindow));
            var folder = await picker.PickSingleFolderAsync();
            if (folder != null)
            {
                await AddItemsAsync(new List<IStorageItem> { folder });
            }
        }

        private void BtnRemove_Click(object sender, RoutedEventArgs e)
        {
            if ((sender as FrameworkElement)?.DataContext is Info info)
            {
                ViewModel.Infos.Remove(info);
                storageItems.RemoveAll(item => item.Path == info.FullPath);
                UpdateState();
            }
        }

        /// <summary>
        /// Opens a double-tapped file with its default app, or a double-tapped folder in the shell.
        /// </summary>
        private async void LvFiles_DoubleTapped(object sender, DoubleTappedRoutedEventArgs e)
        {
            if ((e.OriginalSource as FrameworkElement)?.DataContext is Info info)
            {
                var storageItem = storageItems.FirstOrDefault(item => item.Path == info.FullPath);
                var result = info.IsFolder
                    ? await PreviewHelper.PreviewAsyncForCompressFolder(storageItem as StorageFolder)
                    : await PreviewHelper.PreviewAsyncForCompressFile(storageItem as StorageFile);
                if (result == PreviewHelperResult.Failed)
                {
                    await UIUtility.NotifyCommFail("PREVIEW_FAILED");
                }
            }
        }

        /// <summary>
        /// Asks for the compress options, and whether an existing archive of that name is replaced,
        /// then compresses the listed items in a SimpleWindow.
        /// </summary>
        private async void BtnCompress_Click(object sender, RoutedEventArgs e)
        {
            if (storageItems.Count == 0)
            {
                return;
            }
            btnCompress.IsEnabled = false;
            try
            {
                var items = new List<IStorageItem>(storageItems);
                var files = items.OfType<StorageFile>().ToList();
                var folders = items.OfType<StorageFolder>().ToList();
                string smartName = await UIUtility.SmartNameAsync(files, folders);
                List<string> outputPaths = await UIUtility.GetOutputPathList(files, folders);
                CompressOptionDialogResult options = await UIUtility.NotifyCompressOptionDialog(smartName, outputPaths);
                if (options == null || !options.IsConfirmed)
                {
                    return;
                }
                string archiveFileName = options.ArchiveName + "." + options.Format;
                string archivePath = System.IO.Path.Combine(options.OutputFolder, archiveFileName);
                if (System.IO.File.Exists(archivePath))
                {
                    if (await UIUtility.NotifyAddFileOverride(true, archiveFileName) != UserChoice.OK)
                    {
                        return;
                    }
                    System.IO.File.Delete(archivePath);
                }
                await SimpleWindow.StartCompressAsync(items, options.OutputFolder, options.ArchiveName, options);
            }
            catch (Exception ex)
            {
                log.Error("Compress failed to start: " + ex);
            }
            finally
            {
                UpdateState();
            }
        }

        /// <summary>
        /// Adds a row for each file or folder; an item already listed moves to the end. A folder's
        /// Size is the total of its files.
        /// </summary>
        private async Task AddItemsAsync(IEnumerable<IStorageItem> items)
        {
            foreach (var item in items)
            {
                try
                {
                    Model.FileInfo info = null;
                    if (item is StorageFile file)
                    {
                        info = await FileUtility.GetFileInfo(file);
                    }
                    else if (item is StorageFolder folder)
                    {
                        info = await FileUtility.GetFolderInfo(folder);
                        info.Size = await Task.Run(() => FileUtility.CalculateFolderSize(folder.Path));
                    }
                    if (info == null)
                    {
                        continue;
                    }
                    storageItems.RemoveAll(listed => listed.Path == item.Path);
                    storageItems.Add(item);
                    ViewModel.ReplaceInfoByFullPath(info);
                }
                catch (Exception ex)
                {
                    log.Error("Cannot list " + item?.Path + ": " + ex);
                }
            }
            UpdateState();
        }

        /// <summary>
        /// Shows the empty tip or the count and total size, and enables Compress when there are items.
        /// </summary>
        private void UpdateState()
        {
            int count = ViewModel.Infos.Count;
            ulong total = 0;
            foreach (var info in ViewModel.Infos)
            {
                total += info.Size;
            }
            tbEmptyTip.Visibility = count == 0 ? Visibility.Visible : Visibility.Collapsed;
            tbSummary.Text = count == 0 ? string.Empty : string.Format(ResMgr.T("COMPRESS_PAGE_SUMMARY"), count, total / 1024);
            btnCompress.IsEnabled = count > 0;
        }
    }
}
