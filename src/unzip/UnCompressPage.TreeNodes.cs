/*
 * Builds tree view nodes for browsing an archive's folder hierarchy by turning folder and file
 * data objects into ArchiveTreeViewItem instances with size, date, icon and root path.
 * CreateArchiveTreeViewItemAsync makes one collapsed folder node that always claims to have
 * children. CreateChildNodesAsync later fills a node's Children from the matching data folder,
 * files first and then subfolders, and marks the node expanded. Folders whose full path is an
 * absolute drive path take their size and date from the file on disk, and that size is written
 * back into the data object.
 */
using System;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using unzip.DO;
using unzip.Model;
using unzip.Utility;
using Windows.Storage;
using Microsoft.UI.Xaml.Controls;

namespace unzip
{
    public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
    {
        private async Task<ArchiveTreeViewItem> CreateArchiveTreeViewItemAsync(ArchiveFolderDo folderDo)
        {
            ArchiveTreeViewItem treeViewItem = new ArchiveTreeViewItem();
            treeViewItem.Name = folderDo.Name;
            // The pattern matches an absolute drive path such as C:\dir\name.zip; archive-internal
            // paths without a drive letter take the else branch and keep the sizes and dates
            // stored in the data object.
            if (new Regex(@"^[a-zA-Z]:(((\\(?! )[^/:*?<>\""|\\]+)+\\?)|(\\)?)\s*$").IsMatch(folderDo.FullPath))//根目录要检查>根目录文件可能被删除了
            {
                var storageFile = await StorageFile.GetFileFromPathAsync(folderDo.FullPath);
                var fileInfo = await FileUtility.GetFileInfo(storageFile);
                // The disk size is also stored back into folderDo so that the DisplaySize
                // computation below uses it instead of the stored value.
                treeViewItem.Size = folderDo.Size = fileInfo.Size;
                treeViewItem.ModifyDate = fileInfo.ModifyDate;
                treeViewItem.Icon = fileInfo.Icon.Source;
            }
            else
            {
                treeViewItem.Size = folderDo.Size;
                treeViewItem.ModifyDate = folderDo.ModifyTime;
                treeViewItem.Icon = await GetFileIcon(treeViewItem.Name);
            }
            treeViewItem.ID = folderDo.Index;
            treeViewItem.FullPath = folderDo.FullPath;
            // Walks Parent links up to the topmost folder, whose FullPath becomes RootFullPath for
            // this node.
            var root = folderDo;
            while (root.Parent != null)
                root = root.Parent;
            treeViewItem.RootFullPath = root.FullPath;
            treeViewItem.Type = ArchiveTreeViewItem.TreeViewItemType.Folder;
            // Zero bytes shows no size, and any nonzero size under 1024 bytes shows as 1KB. Larger
            // sizes use decimal Math.Round, which rounds halves to even: 1536 bytes gives 1.5,
            // which becomes 2KB, and 2560 bytes gives 2.5, which also becomes 2KB.
            if (folderDo.Size == 0)
                treeViewItem.DisplaySize =
                    null;
            else if (folderDo.Size > 0 && (folderDo.Size / 1024) == 0)
                treeViewItem.DisplaySize =
                    "1KB";
            else
                treeViewItem.DisplaySize =
                    Convert.ToString(Math.Round((decimal)folderDo.Size / 1024)) + "KB";
            treeViewItem.IsExpanded = false;
            // Set without checking the data object, so the expander shows even for an empty folder
            // until its children are loaded.
            treeViewItem.HasChildren = true;
            return treeViewItem;
        }

        /// <summary>
        /// Expects folder to be either the node for folderDo itself or for one of its descendants;
        /// the lookup below must find a match, because curFolderDo is dereferenced without a null
        /// check.
        /// </summary>
        private async Task<Model.ArchiveTreeViewItem> CreateChildNodesAsync(Model.ArchiveTreeViewItem folder, ArchiveFolderDo folderDo)
        {
            ArchiveFolderDo curFolderDo = null;
            if (folder.FullPath == folderDo.FullPath)
                curFolderDo = folderDo;
            else
                curFolderDo = folderDo.FindSubFolderByFullPath(folder.FullPath);
            #region 显示文件

            if (curFolderDo.Files.Count > 0)
            {
                // Files are appended before folders, so they come first in the node's Children.
                for (int i = 0; i < curFolderDo.Files.Count; i++)
                {
                    ArchiveTreeViewItem fileTreeViewItem = new ArchiveTreeViewItem();
                    fileTreeViewItem.Name = curFolderDo.Files[i].Name;
                    fileTreeViewItem.Size = curFolderDo.Files[i].Size;
                    if (curFolderDo.Files[i].Size == 0)
                        fileTreeViewItem.DisplaySize =
                            null;
                    else if (curFolderDo.Files[i].Size > 0 && (curFolderDo.Files[i].Size / 1024) == 0)
                        fileTreeViewItem.DisplaySize =
                            "1KB";
                    else
                        fileTreeViewItem.DisplaySize =
                            (Math.Round((decimal)curFolderDo.Files[i].Size / 1024)).ToString() + "KB";
                    fileTreeViewItem.ModifyDate = curFolderDo.Files[i].ModifyTime;
                    fileTreeViewItem.ID = curFolderDo.Files[i].Index;
                    fileTreeViewItem.FullPath = curFolderDo.Files[i].FullPath;
                    // Every file in this folder shares the same root, found by climbing from
                    // curFolderDo.
                    var root = curFolderDo;
                    while (root.Parent != null)
                        root = root.Parent;
                    fileTreeViewItem.RootFullPath = root.FullPath;
                    fileTreeViewItem.Type = ArchiveTreeViewItem.TreeViewItemType.File;
                    // The icon is looked up from the file name, one awaited call per file.
                    fileTreeViewItem.Icon = await GetFileIcon(fileTreeViewItem.Name);
                    fileTreeViewItem.HasChildren = false;
                    folder.Children.Add(fileTreeViewItem);
                }
            }

            #endregion 显示文件

            #region 显示文件夹

            if (curFolderDo.Folders.Count > 0)
            {
                for (int i = 0; i < curFolderDo.Folders.Count; i++)
                {
                    ArchiveTreeViewItem folderTreeViewItem = new ArchiveTreeViewItem();
                    if (new Regex(@"^[a-zA-Z]:(((\\(?! )[^/:*?<>\""|\\]+)+\\?)|(\\)?)\s*$").IsMatch(curFolderDo.Folders[i].FullPath))
                    {
                        // As for the top-level node, a drive-path folder takes its size and date
                        // from disk, and the size is written into the data object before
                        // DisplaySize reads it below.
                        var storageFile = await StorageFile.GetFileFromPathAsync(curFolderDo.Folders[i].FullPath);
                        var fileInfo = await FileUtility.GetFileInfo(storageFile);
                        folderTreeViewItem.Size = curFolderDo.Folders[i].Size = fileInfo.Size;
                        folderTreeViewItem.ModifyDate = fileInfo.ModifyDate;
                    }
                    else
                    {
                        folderTreeViewItem.Size = curFolderDo.Folders[i].Size;
                        folderTreeViewItem.ModifyDate = curFolderDo.Folders[i].ModifyTime;
                    }
                    folderTreeViewItem.Name = curFolderDo.Folders[i].Name;
                    folderTreeViewItem.ID = curFolderDo.Folders[i].Index;
                    folderTreeViewItem.FullPath = curFolderDo.Folders[i].FullPath;
                    // The climb starts at the subfolder itself, but it reaches the same topmost
                    // folder as its parent would.
                    var root = curFolderDo.Folders[i];
                    while (root.Parent != null)
                        root = root.Parent;
                    folderTreeViewItem.RootFullPath = root.FullPath;
                    folderTreeViewItem.Type = ArchiveTreeViewItem.TreeViewItemType.Folder;
                    // Subfolders all get the generic folder icon, unlike the top-level node, which
                    // gets a name-based or on-disk icon.
                    folderTreeViewItem.Icon = await GetFolderIcon();
                    if (curFolderDo.Folders[i].Size == 0)
                        folderTreeViewItem.DisplaySize =
                            null;
                    else if (curFolderDo.Folders[i].Size > 0 && (curFolderDo.Folders[i].Size / 1024) == 0)
                        folderTreeViewItem.DisplaySize =
                            "1KB";
                    else
                        folderTreeViewItem.DisplaySize =
                            Convert.ToString(Math.Round((decimal)curFolderDo.Folders[i].Size / 1024)) + "KB";

                    // Unlike the top-level node, a subfolder shows an expander only when its data
                    // object holds at least one file or folder.
                    if (curFolderDo.Folders[i].Files.Count > 0 || curFolderDo.Folders[i].Folders.Count > 0)
                        folderTreeViewItem.HasChildren = true;
                    else
                        folderTreeViewItem.HasChildren = false;
                    folder.Children.Add(folderTreeViewItem);
                }
            }

            // Marked expanded only after all children have been added; the same node instance is
            // returned to the caller.
            folder.IsExpanded = true;

            #endregion 显示文件夹
            return folder;
        }
    }
}
