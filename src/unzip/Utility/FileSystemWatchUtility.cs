/*
 * Watches every logical drive for newly created files whose name matches the file name given to
 * SetData. A matching file that appears outside the app's local cache folder acts as a marker. The
 * marker is hidden, the UnCompressPage extracts the stored archive tasks into the marker's folder,
 * and then the same-named file in the local cache and the marker are both deleted. One instance is
 * built eagerly in a static field, so the watchers start when the class is first used. Each later
 * SetData call replaces the stored data and every watcher's Filter.
 */
using System;
using System.Collections.Generic;
using Windows.Storage;
using System.IO;
using Microsoft.Windows.AppNotifications;
using Microsoft.Windows.AppNotifications.Builder;
using unzip.Common;
using unzip.Model;
using unzip.DO;
using FileAttributes = System.IO.FileAttributes;

namespace unzip.Utility;
[System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
public class FileSystemWatchUtility
    {
    /// <summary>
    /// 生成文件系统监视器对象数组
    /// </summary>
    FileSystemWatcher[] watchers;
    private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(FileSystemWatchUtility));
    public static FileSystemWatchUtility getInstance() => Instance;
    static FileSystemWatchUtility Instance = new FileSystemWatchUtility();
    /// <summary>
    /// A drive whose watcher cannot be created is left null in the array, and the later loops skip
    /// it.
    /// </summary>
    private FileSystemWatchUtility()
        {
        // 获取计算机逻辑驱动器
        string[] logicalDrives = System.IO.Directory.GetLogicalDrives();
        // The array is sized from the drives present at construction, so drives attached later are
        // not watched.
        watchers = new FileSystemWatcher[logicalDrives.Length];
        // 判断计算机有几个逻辑分区，然后创建文件系统对象,存放到FileSystemWatcher数组里
        for (int i = 0; i < (logicalDrives.Length); i++)
            {
            try
                {
                watchers[i] = new FileSystemWatcher { Path = logicalDrives[i] };
                }
            catch (Exception e)
                {
                }
            }
        foreach (var watcher in watchers)
            {
            if (watcher != null)
                {
                //设置是否遍历子文件夹  
                watcher.IncludeSubdirectories = true;
                //是否检测活动  
                watcher.EnableRaisingEvents = true;
                //注册开始创建事件  
                watcher.Created += new FileSystemEventHandler(onFileSystem_Create);
                }
            }
        }
    //当新建文件时触发的方法
    private async void onFileSystem_Create(object source, FileSystemEventArgs e)
        {
        string filePath;
        StorageFile markerFile;
        StorageFolder parentFolder;
        try
            {
            // Until SetData names the marker, no file is one.
            if (unCompress == null)
                {
                return;
                }
            filePath = e.FullPath;

            // Resolving the marker as a StorageFile gives its parent as a StorageFolder, which
            // serves as the extraction destination.
            markerFile = await StorageFile.GetFileFromPathAsync(filePath);
            parentFolder = await markerFile.GetParentAsync();

            //ローカルキャッシュフォルダ以外に作成されているか
   
            StorageFolder localDiskCache = await ThisPackage.Instance.LocalCacheFolder;
            // Creations inside the local cache are ignored, so the same-named file fetched from
            // that folder below does not itself start an extraction.
            if (parentFolder.Path != localDiskCache.Path)
                {
                
                // The marker is hidden before extraction starts, so it does not show in its folder
                // while the extraction runs.
                File.SetAttributes(filePath, FileAttributes.Hidden);
                // This is awaited so that the cleanup below runs only after the extraction of both
                // task dictionaries has finished.
                await unCompress.ExtractMultipleToTempFolderAsync(extractWholeFileDictionary, parentFolder, extractCommonDictionary);
                // If the local cache holds no file of this name, GetFileAsync throws, and the
                // catch skips the cleanup, leaving the marker hidden in place.
                StorageFile file = await localDiskCache.GetFileAsync(filterFileName);

                // This resets the attributes to Normal before the file is deleted.
                File.SetAttributes(file.Path, FileAttributes.Normal);
                DirectoryInfo dInfo = new DirectoryInfo(parentFolder.Path);
                dInfo.Refresh();
                if (file != null)
                    {
                    await file.DeleteAsync();
                    }
                if (markerFile != null)
                    {
                    await markerFile.DeleteAsync();
                    }
                }
           

            }
        catch (Exception ex)
            {
            // Logged, not rethrown: an async void handler that throws ends the process.
            log.Error("onFileSystem_Create failed", ex);
            }
        }
    /// <summary>
    /// フィルタ設定
    /// </summary>
    private string filterFileName;
    private UnCompressPage unCompress;
    /// <summary>
    /// Both dictionaries are stored by reference, so changes the caller makes after SetData are
    /// seen at the next matching creation.
    /// </summary>
    private Dictionary<ArchiveTreeViewItem, DO.ArchiveTask> extractWholeFileDictionary;
    private Dictionary<ArchiveTreeViewItem, DO.ArchiveTask> extractCommonDictionary;
    /// <summary>
    /// Returns false and keeps the previous data when any argument is null: a null filterFileName
    /// would let the watchers match every new file.
    /// </summary>
    public bool SetData(UnCompressPage unCompress,
                        Dictionary<ArchiveTreeViewItem, DO.ArchiveTask> extractWholeFileDictionary,
                        Dictionary<ArchiveTreeViewItem, DO.ArchiveTask> extractCommonDictionary,
                        String filterFileName)
        {
        if (unCompress==null
            || extractCommonDictionary==null
            || extractWholeFileDictionary==null
            || filterFileName==null)
            {
            return false;
            }
        this.filterFileName = filterFileName;
        this.unCompress = unCompress;
        this.extractWholeFileDictionary = extractWholeFileDictionary;
        this.extractCommonDictionary = extractCommonDictionary;
        foreach (var watcher in watchers)
            {
            if (watcher != null)
                {
                // Only files with exactly this name raise Created; wildcard characters in the name
                // would widen the match.
                watcher.Filter = filterFileName;
                }
            }
      return true;
      
        }
    }
