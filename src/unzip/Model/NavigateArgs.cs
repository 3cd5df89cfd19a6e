/*
 * Bundles the values passed as navigation parameters between windows and pages: chosen files and
 * folders, dropped items, archive tasks for the simple window, and compression settings. Each
 * class only stores what its constructor receives and does no checks, so receivers test for null
 * themselves, as the uncompress pages do with ArchiveTasks, OutputFolder and SimpleWindow.
 */
using Microsoft.UI.Xaml;
using Windows.Storage;
using System;
using System.Collections.Generic;

namespace unzip.Model
{
    public class NavigateArgs
    {
        public List<StorageFile> StorageFiles { get; set; }
        public List<StorageFolder> StorageFolders { get; set; }
        public Window MainWindow { get; set; }

        public NavigateArgs(List<StorageFile> storageFiles, List<StorageFolder> storageFolders, Window mainWindow) 
        {
            this.StorageFiles = storageFiles;
            this.StorageFolders = storageFolders;
            this.MainWindow = mainWindow;
        }
    }

    public class NavigateArgsForSimpleWindow 
    {
        /// <summary>
        /// The uncompress pages read each task's RootFolder and Archive.OutputFolderPath from this
        /// list.
        /// </summary>
        public List<DO.ArchiveTask> ArchiveTasks { get; set; }

        public List<DO.ArchiveTask> SkippedTasks { get; set; }

        public StorageFolder OutputFolder { get; set; }
        public SimpleWindow SimpleWindow { get; set; }
        public int CurIndex { get; set; }

        public NavigateArgsForSimpleWindow(List<DO.ArchiveTask> archiveTasks, List<DO.ArchiveTask> skippedTasks, StorageFolder outputFolder, SimpleWindow simpleWindow, int index) 
        {
            this.ArchiveTasks = archiveTasks;
            this.SkippedTasks = skippedTasks;
            this.OutputFolder = outputFolder;
            this.SimpleWindow = simpleWindow;
            this.CurIndex = index;
        }
    }

    /// <summary>
    /// Internal, unlike the other classes here, so it can be passed only within this assembly.
    /// </summary>
    class CompressArgsForSimpleWindow
    {
        public StorageFile TargetFile { get; set; }
        public Dictionary<Guid, Intermediate.ArchiveItem> FilesInArchive { get; set; }
        public string CompressPath { get; set; }
        /// <summary>
        /// Type and level are kept as text, and parsing them is left to the receiver.
        /// </summary>
        public string CompressType { get; set; }
        public string CompressLevel { get; set; }
        public string CompressPassword { get; set; }

        public CompressArgsForSimpleWindow(StorageFile targetFile, Dictionary<Guid, Intermediate.ArchiveItem> filesInArchive, string compressPath,
            string compressType, string compressLevel, string compressPassword)
        {
            this.TargetFile = targetFile;
            this.FilesInArchive = filesInArchive;
            this.CompressPath = compressPath;
            this.CompressType = compressType;
            this.CompressLevel = compressLevel;
            this.CompressPassword = compressPassword;
            
        }
    }

    public class NavigateArgsForDrop 
    {
        public IReadOnlyList<IStorageItem> Storages { get; set; }
        public Window MainWindow { get; set; }

        public NavigateArgsForDrop(IReadOnlyList<IStorageItem> storages, Window mainWindow)
        {
            this.Storages = storages;
            this.MainWindow = mainWindow;
        }
    }

    public class NavigateExtractArgsForDrop
    {
        /// <summary>
        /// Holds IStorageFile rather than IStorageItem, so only files, not folders, can be carried,
        /// together with the Frame that navigates.
        /// </summary>
        public IReadOnlyList<IStorageFile> Storages { get; set; }
        public Microsoft.UI.Xaml.Controls.Frame MainPage { get; set; }

        public NavigateExtractArgsForDrop(IReadOnlyList<IStorageFile> storages, Microsoft.UI.Xaml.Controls.Frame mainPage)
        {
            this.Storages = storages;
            this.MainPage = mainPage;
        }
    }
}
