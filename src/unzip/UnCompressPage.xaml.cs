using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Windows.Storage;
using Windows.Storage.FileProperties;
using Microsoft.UI.Dispatching;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Media.Imaging;
using Microsoft.UI.Xaml.Navigation;
using log4net;
using SevenZipRT;
using unzip.Common;
using unzip.DO;
using unzip.Intermediate;
using unzip.Model;
using unzip.Utility;
using PasswordDialogResult = unzip.PasswordDialogResult;
using OpenArchiveResult = SevenZipRT.OpenArchiveResult;
using ExtractArchiveResult = SevenZipRT.ExtractArchiveResult;

namespace unzip;

/// <summary>
/// The extract page: the archives added to it are listed as a tree whose folders are filled when
/// they expand; they can be extracted whole, safely (with a scan), per item, or dragged out.
/// </summary>
[System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
{
    public event PropertyChangedEventHandler PropertyChanged;

    private static readonly ILog log = LogManager.GetLogger(typeof(UnCompressPage));

    /// <summary>
    /// A volume .001 to .009, whose first volume is .001.
    /// </summary>
    private static readonly Regex numberedVolume = new Regex(@"^(.*\.)00[1-9]$");

    /// <summary>
    /// A volume name.partN or name.partN.ext, whose first volume has N = 1 (zero-padded alike).
    /// </summary>
    private static readonly Regex partVolume = new Regex(@"^(.*\.part)(\d+)(\.[^.\\/]+)?$", RegexOptions.IgnoreCase);

    private DispatcherQueue dispatcherQueue;

    /// <summary>
    /// The archive files added to the page, in the order of their root nodes.
    /// </summary>
    private List<StorageFile> curStorageFileList = new List<StorageFile>();

    /// <summary>
    /// The archives opened so far (on expand, extract or drag); a root node is opened lazily.
    /// </summary>
    private List<ArchiveTask> archiveTasks = new List<ArchiveTask>();

    private bool isDialogLoading;
    private bool isBusy;

    private readonly Dictionary<string, ImageSource> fileIcons = new Dictionary<string, ImageSource>();
    private ImageSource folderIcon;

    /// <summary>
    /// The tree's items: one root node per added archive.
    /// </summary>
    public ObservableCollection<ArchiveTreeViewItem> DataSource { get; } = new ObservableCollection<ArchiveTreeViewItem>();

    [DllImport("user32.dll")]
    private static extern IntPtr GetActiveWindow();

    public UnCompressPage()
    {
        this.InitializeComponent();
        // One instance keeps its archives while the user visits other pages.
        NavigationCacheMode = NavigationCacheMode.Required;
        dispatcherQueue = DispatcherQueue;
        UIUtility.CurDispatcherQueue = dispatcherQueue;
        menuItemOpen.Text = ResMgr.T("UNCOMPRESS_MENU_OPEN");
        menuItemExtract.Text = ResMgr.T("UNCOMPRESS_MENU_EXTRACT");
        RefreshPanelBtnState();
    }

    /// <summary>
    /// The parameter may be a NavigateExtractArgsForDrop or a List&lt;StorageFile&gt;: those
    /// archives are added to the page.
    /// </summary>
    protected override async void OnNavigatedTo(NavigationEventArgs e)
    {
        base.OnNavigatedTo(e);
        var files = e.Parameter as List<StorageFile> ?? (e.Parameter as NavigateExtractArgsForDrop)?.Storages.OfType<StorageFile>().ToList();
        if (files != null && files.Count > 0)
        {
            await RefreshAddedFiles(files);
        }
    }

    private async void Page_DragEnter(object sender, DragEventArgs e)
    {
        // Handled here, as on the compress page, so the main window's own drop routing does not
        // run as well (it would accept what this page refuses, and route the drop a second time).
        e.Handled = true;
        await DragDropHelper.ProcessUncompressDragEnter(e);
    }

    private async void Page_Drop(object sender, DragEventArgs e)
    {
        e.Handled = true;
        var files = await DragDropHelper.ProcessUncompressDrop(e);
        if (files != null && files.Count > 0)
        {
            await RefreshAddedFiles(files);
        }
    }

    /// <summary>
    /// Opens the archive (a volume of a split archive from its first volume) and builds its
    /// folder tree; null when it was cancelled or could not be opened.
    /// </summary>
    private async Task<ArchiveTask> InitArchiveInfoAsync(StorageFile storageFile)
    {
        var archiveTask = await OpenArchiveTask(storageFile);
        archiveTask?.LoadArchiveInfo();
        return archiveTask;
    }

    private Task<OpenArchiveResult> OpenArchive(Archive archive, StorageFile file)
    {
        return archive.OpenAsync(file.Path);
    }

    private Task<OpenArchiveResult> ReOpenArchive(Archive archive, StorageFile file)
    {
        return archive.ReOpenAsync(file.Path);
    }

    private Task<OpenArchiveResult> OpenArchiveWithPassword(Archive archive, StorageFile file, string password)
    {
        return archive.OpenWithPasswordAsync(file.Path, password);
    }

    /// <summary>
    /// True for a volume of a split archive: name.001 to name.009, or name.partN[.ext].
    /// </summary>
    internal static bool IsSplitType(string path)
    {
        return numberedVolume.IsMatch(path) || partVolume.IsMatch(path);
    }

    /// <summary>
    /// The path of the first volume of the split archive path belongs to (name.001,
    /// name.part1[.ext]); any other path comes back unchanged.
    /// </summary>
    internal static string HandleSplitArchivePath(string path)
    {
        var match = partVolume.Match(path);
        if (match.Success)
        {
            return match.Groups[1].Value + "1".PadLeft(match.Groups[2].Value.Length, '0') + match.Groups[3].Value;
        }
        return numberedVolume.Replace(path, "${1}001");
    }

    /// <summary>
    /// The shell's icon for a file of that name, read from an empty file of the same extension in
    /// the temporary folder; one per extension, null when the shell gives none.
    /// </summary>
    private async Task<ImageSource> GetFileIcon(string name)
    {
        var extension = Path.GetExtension(name).ToLowerInvariant();
        if (!fileIcons.TryGetValue(extension, out var icon))
        {
            try
            {
                var tempFolder = await ThisPackage.Instance.TemporaryFolder;
                var iconFile = await tempFolder.CreateFileAsync("icon" + extension, CreationCollisionOption.OpenIfExists);
                icon = await ToImageSourceAsync(await iconFile.GetThumbnailAsync(ThumbnailMode.SingleItem, 32));
            }
            catch (Exception ex)
            {
                log.Debug("GetFileIcon failed:" + ex.Message);
            }
            fileIcons[extension] = icon;
        }
        return icon;
    }

    /// <summary>
    /// The shell's folder icon, read once from the temporary folder.
    /// </summary>
    private async Task<ImageSource> GetFolderIcon()
    {
        if (folderIcon == null)
        {
            try
            {
                var tempFolder = await ThisPackage.Instance.TemporaryFolder;
                folderIcon = await ToImageSourceAsync(await tempFolder.GetThumbnailAsync(ThumbnailMode.SingleItem, 32));
            }
            catch (Exception ex)
            {
                log.Debug("GetFolderIcon failed:" + ex.Message);
            }
        }
        return folderIcon;
    }

    private static async Task<ImageSource> ToImageSourceAsync(StorageItemThumbnail thumbnail)
    {
        if (thumbnail == null)
        {
            return null;
        }
        var bitmap = new BitmapImage();
        await bitmap.SetSourceAsync(thumbnail);
        return bitmap;
    }

    /// <summary>
    /// Fills node's children afresh from folderDo, the root folder of node's archive.
    /// </summary>
    private async Task<ArchiveTreeViewItem> GetChildNodeFromFolderDo(ArchiveTreeViewItem node, ArchiveFolderDo folderDo)
    {
        node.Children.Clear();
        return await CreateChildNodesAsync(node, folderDo);
    }

    /// <summary>
    /// Adds the archives not listed yet (a split archive once, whichever volume) with one root
    /// node each.
    /// </summary>
    private async Task RefreshAddedFiles(List<StorageFile> files)
    {
        foreach (var file in files)
        {
            if (curStorageFileList.Exists(item => HandleSplitArchivePath(item.Path) == HandleSplitArchivePath(file.Path)))
            {
                continue;
            }
            curStorageFileList.Add(file);
            DataSource.Add(await CreateArchiveTreeViewItemAsync(new ArchiveFolderDo { Name = file.Name, FullPath = file.Path }));
        }
        RefreshPanelBtnState();
    }

    /// <summary>
    /// Fills a folder's children the first time it expands; an archive root is opened first.
    /// </summary>
    private async void gridview_item_uc_fileinfo_Expanding(TreeView sender, TreeViewExpandingEventArgs args)
    {
        if (args.Item is not ArchiveTreeViewItem item || item.Children.Count > 0)
        {
            return;
        }
        try
        {
            DisableAllComponents();
            var archiveTask = archiveTasks.Find(task => task.RootFolder.FullPath == item.RootFullPath);
            if (archiveTask == null)
            {
                var file = curStorageFileList.Find(storageFile => storageFile.Path == item.RootFullPath);
                archiveTask = file == null ? null : await InitArchiveInfoAsync(file);
                if (archiveTask == null)
                {
                    item.IsExpanded = false;
                    return;
                }
                archiveTasks.Add(archiveTask);
            }
            await GetChildNodeFromFolderDo(item, archiveTask.RootFolder);
        }
        catch (Exception ex)
        {
            log.Error("Expanding failed:" + ex.Message);
        }
        finally
        {
            EnableAllComponents();
        }
    }

    /// <summary>
    /// Opens the file the menu was opened on with its default app, from a copy in the temporary
    /// folder.
    /// </summary>
    private async void MenuFlyoutItemOpen_Click(object sender, RoutedEventArgs e)
    {
        TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.Flyout.Open");
        var info = gridview_item_uc_fileinfo.ItemFromContainer(flyout_menu_uc.Target) as ArchiveTreeViewItem;
        var archiveTask = info == null ? null : archiveTasks.Find(task => task.RootFolder.FullPath == info.RootFullPath);
        var result = Frwk.PreviewHelperResult.Failed;
        if (archiveTask != null && info.Type == ArchiveTreeViewItem.TreeViewItemType.File)
        {
            try
            {
                result = await Frwk.PreviewHelper.PreviewAsync(archiveTask.Archive, archiveTask.RootFolder.FullPath, info);
            }
            finally
            {
                archiveTask.Archive.startExtract = false;
            }
        }
        if (result != Frwk.PreviewHelperResult.Success)
        {
            await UIUtility.NotifyCommFail(result == Frwk.PreviewHelperResult.WrongPassword ? "INVALID_PASSWORD" : "PREVIEW_FAILED");
        }
    }

    private void DisableAllComponents()
    {
        isBusy = true;
        RefreshPanelBtnState();
    }

    private void EnableAllComponents()
    {
        isBusy = false;
        RefreshPanelBtnState();
    }

    /// <summary>
    /// Nothing can be used while the page is busy; extracting needs at least one archive.
    /// </summary>
    private void RefreshPanelBtnState()
    {
        btnAddZipFile.IsEnabled = !isBusy;
        btnExtractAll.IsEnabled = btnSecureExtract.IsEnabled = !isBusy && curStorageFileList.Count > 0;
        gridview_item_uc_fileinfo.IsEnabled = !isBusy;
    }

    /// <summary>
    /// The drag-out, called by FileSystemWatchUtility once the drop's marker file appeared in
    /// targetFolder: whole archives are extracted into targetFolder, entries into a new temporary
    /// folder and then moved there (renamed when the name is taken). Runs on the page's thread,
    /// so that password and progress dialogs can show.
    /// </summary>
    internal Task ExtractMultipleToTempFolderAsync(Dictionary<ArchiveTreeViewItem, ArchiveTask> wholeArchives, StorageFolder targetFolder, Dictionary<ArchiveTreeViewItem, ArchiveTask> entries)
    {
        var done = new TaskCompletionSource();
        dispatcherQueue.TryEnqueue(async () =>
        {
            try
            {
                DisableAllComponents();
                foreach (var archiveTask in wholeArchives.Values.Distinct())
                {
                    await archiveTask.ExtractArchiveAsync(targetFolder.Path, true);
                }
                var tempFolder = await (await ThisPackage.Instance.TemporaryFolder).CreateFolderAsync(Guid.NewGuid().ToString("N"));
                foreach (var entry in entries)
                {
                    if (await Extract(entry.Value, entry.Key, tempFolder) == ExtractArchiveResult.Success)
                    {
                        var source = Path.Combine(tempFolder.Path, Path.TrimEndingDirectorySeparator(entry.Key.FullPath));
                        var target = Path.Combine(targetFolder.Path, Path.GetFileName(source));
                        for (int i = 2; File.Exists(target) || Directory.Exists(target); i++)
                        {
                            target = Path.Combine(targetFolder.Path, $"{Path.GetFileNameWithoutExtension(source)} ({i}){Path.GetExtension(source)}");
                        }
                        if (Directory.Exists(source))
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.MoveDirectory(source, target);
                        }
                        else
                        {
                            Microsoft.VisualBasic.FileIO.FileSystem.MoveFile(source, target);
                        }
                    }
                }
                await tempFolder.DeleteAsync();
            }
            catch (Exception ex)
            {
                log.Error("ExtractMultipleToTempFolderAsync failed:" + ex.Message);
            }
            finally
            {
                EnableAllComponents();
                foreach (var archiveTask in wholeArchives.Values.Concat(entries.Values))
                {
                    archiveTask.Archive.startExtract = false;
                }
                done.SetResult();
            }
        });
        return done.Task;
    }

    private async Task<ArchiveTask> OpenArchiveTask(StorageFile storageFile)
    {
        var archiveFile = storageFile;
        var fileExtension = Path.GetExtension(archiveFile.Path);
        var isSplitType = IsSplitType(archiveFile.Path);
        // If the first volume exists, it is opened in place of the picked file, or an open task
        // for it is reused. Otherwise the picked file is opened as is.
        var filepath = HandleSplitArchivePath(archiveFile.Path);

        if (await FileUtility.FileExistAsync(filepath))
        {
            var openedTask = archiveTasks.Find(item => item.ArchivePath == filepath);
            if (openedTask != null)
            {
                return openedTask;
            }

            archiveFile = await StorageFile.GetFileFromPathAsync(filepath);
        }

        // Telemetry is tagged with the extension of the picked file, not of the resolved volume.
        var currentEvent = new Dictionary<string, string> { { "fileExtension", fileExtension } };
        TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Start", currentEvent);

        var archive = new Archive();
        var openResult = await OpenArchive(archive, archiveFile);
        // Images whose item list has a "[BOOT]" entry ending in ".img" are reopened as UDF. The
        // search stops at the first such entry.
        if (archiveFile.FileType.ToLower() == ".iso")
        {
            archive.GetNumberOfItems(out var number);
            if (number > 0)
            {
                for (uint j = 0; j < number; j++)
                {
                    var path = archive.GetItemPath(j);
                    if (path.StartsWith("[BOOT]") && path.EndsWith(".img"))
                    {
                        archive.DecompressionSetFormat("udf");
                        openResult = await ReOpenArchive(archive, archiveFile);
                        break;
                    }
                }
            }
        }

        // The prompt repeats after each wrong password and ends only on success or when the user
        // dismisses the dialog.
        if (openResult == OpenArchiveResult.NeedPassword)
        {
            PasswordDialogResult passwordInputResult = new PasswordDialogResult();
            var retried = false;
            do
            {
                passwordInputResult.Clear();
                passwordInputResult = await UIUtility.NotifyPassword(archiveFile.Name, retried);
                if (passwordInputResult.IsOK)
                {
                    archive.SetPassword(passwordInputResult.InputText);
                    openResult = await OpenArchiveWithPassword(archive, archiveFile, passwordInputResult.InputText);
                    // From the second prompt on, the dialog is told that an earlier password
                    // failed.
                    retried = true;
                }
                else
                {
                    archive.SetPassword(null);
                    openResult = OpenArchiveResult.Cancel;
                    break;
                }
            } while (openResult != OpenArchiveResult.Success && openResult != OpenArchiveResult.Cancel);

            passwordInputResult = null;
        }

        switch (openResult)
        {
            case OpenArchiveResult.Success:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Success", currentEvent);
                    // ArchivePath holds the resolved first-volume path, which is the key the reuse
                    // lookup above matches on.
                    return new ArchiveTask(archive, storageFile.Path) { ArchivePath = archiveFile.Path, IsArchiveSplitType = isSplitType };
                }
            case OpenArchiveResult.Cancel:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Cancel", currentEvent);
                    return null;
                }
            // Any other result counts as a failure and is shown to the user. Like a cancel, it
            // returns null.
            default:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Failed", currentEvent);
                    await UIUtility.NotifyCommFail("UNCOMPRESS_READ_ARCHIVE_FAILED");
                    return null;
                }
        }
    }
}
