/*
 * Builds an in-memory tree of an archive's folders and files, each carrying the index of its
 * archive entry, and rolls sizes, counts and CRCs up through it. AddDirSubItem adds folders by
 * name and keeps each folder's child folders sorted with a binary search, while files are simply
 * appended. Child positions form one index space, folders first and then files, which GetItemName
 * and GetRealIndices use to turn a selection into archive entry indices. The size, count and CRC
 * fields hold totals only after CalculateSize has run with the archive.
 */
using System;
using System.Collections.Generic;

namespace unzip.DO
{
    /// <summary>
    /// Index is the entry's position in the archive and is the key CalculateSize passes to the
    /// archive's getters.
    /// </summary>
    public class ArchiveFileDo
    {
        public string FullPath;
        public UInt32 Index;
        public string ModifyTime;
        public string Name;
        public UInt64 PackSize;
        public UInt64 Size;
    }

    public class ArchiveFolderDo : ArchiveFileDo
    {
        public UInt32 Crc;
        public bool CrcIsDefined;
        public List<ArchiveFileDo> Files;

        /// <summary>
        /// Kept in ascending Name order, compared case-insensitively under the current culture,
        /// because FindDirSubItemIndex relies on that order.
        /// </summary>
        public List<ArchiveFolderDo> Folders;
        /// <summary>
        /// True when the folder has an archive entry of its own; folders added with leaf false stay
        /// false and contribute no real index.
        /// </summary>
        public bool IsLeaf;
        public int NumSubFiles;
        public int NumSubFolders;

        public ArchiveFolderDo Parent;

        public ArchiveFolderDo()
        {
            Parent = null;
            Folders = new List<ArchiveFolderDo>();
            Files = new List<ArchiveFileDo>();
        }

        /// <summary>
        /// Searches depth first: each child, then its whole subtree, before the next sibling; this
        /// folder itself is never compared.
        /// </summary>
        public ArchiveFolderDo FindSubFolderByIndex(UInt32 index)
        {
            foreach (var folder in Folders)
            {
                if (folder.Index == index)
                {
                    return folder;
                }
                var subFolder=folder.FindSubFolderByIndex(index);
                if (subFolder != null)
                {
                    return subFolder;
                }
            }

            return null;
        }

        /// <summary>
        /// Same walk with exact string equality; paths set by AddDirSubItem come from
        /// GetFullPathPrefix and so end with a backslash.
        /// </summary>
        public ArchiveFolderDo FindSubFolderByFullPath(string path)
        {
            foreach (var folder in Folders)
            {
                if (folder.FullPath == path)
                {
                    return folder;
                }
                var subFolder=folder.FindSubFolderByFullPath(path);
                if(subFolder!=null)
                {
                    return subFolder;
                }
            }
            return null;
        }

        /// <summary>
        /// Binary search over the half-open range [left, right); on a miss it returns -1 and sets
        /// insertPos to where the name keeps the list sorted. With names a, c, e and name d: middle
        /// 1 gives c, so left becomes 2; middle 2 gives e, so right becomes 2; the range is empty,
        /// so insertPos is 2.
        /// </summary>
        public int FindDirSubItemIndex(ref string name, ref int insertPos)
        {
            var left = 0;
            var right = Folders.Count;
            while (true)
            {
                if (left == right)
                {
                    insertPos = left;
                    return -1;
                }
                var middle = (left + right) / 2;

                var compareResult = string.Compare(name, Folders[middle].Name, StringComparison.CurrentCultureIgnoreCase);

                if (compareResult == 0)
                {
                    return middle;
                }

                if (compareResult < 0)
                {
                    right = middle;
                }
                else
                {
                    left = middle + 1;
                }
            }
        }

        public int FindDirSubItemIndex(ref string name)
        {
            var insertPos=-1;
            return FindDirSubItemIndex(ref name, ref insertPos);
        }

        /// <summary>
        /// Returns an existing child of that name, so repeated paths share one folder; a leaf call
        /// gives it the entry's index and sets IsLeaf, while a non-leaf call leaves it unchanged.
        /// </summary>
        public ArchiveFolderDo AddDirSubItem(UInt32 index, bool leaf, ref string name)
        {
            int res;
            var insertPos = 0;
            res = FindDirSubItemIndex(ref name, ref insertPos);
            ArchiveFolderDo folderInfo;
            if (res >= 0)
            {
                folderInfo = Folders[res];
                if (leaf)
                {
                    folderInfo.Index = index;
                    folderInfo.IsLeaf = true;
                    folderInfo.FullPath = folderInfo.GetFullPathPrefix();
                }

                return folderInfo;
            }
            folderInfo=new ArchiveFolderDo()
            {
                Name= name,Index = index, Parent = this, IsLeaf=leaf
            };

            folderInfo.FullPath = folderInfo.GetFullPathPrefix();
            Folders.Insert(insertPos, folderInfo);
            return folderInfo;
        }

        public void AddFileSubItem(UInt32 index, string name, string fullPath)
        {
            ArchiveFileDo fileItem=new ArchiveFileDo()
            {
               Index = index,Name = name, FullPath = fullPath
            };
            Files.Add(fileItem);
        }

        public void Clear()
        {
            Folders.Clear();
            Files.Clear();
        }

        /// <summary>
        /// Fills pathParts with names from just below the root down to this folder; the root's own
        /// name is left out.
        /// </summary>
        public void GetPathParts(List<string> pathParts)
        {
            pathParts.Clear();
            ArchiveFolderDo item = this;
            while (item.Parent != null)
            {
                pathParts.Insert(0, item.Name);
                item = item.Parent;
            }
        }

        /// <summary>
        /// Example: for root, then a, then b, calling on b gives b\, then a\b\, and stops at the
        /// root, whose name is never added.
        /// </summary>
        public String GetFullPathPrefix()
        {
            var prefixPath = "";
            ArchiveFolderDo item = this;
            while (item.Parent != null)
            {
                prefixPath = item.Name + "\\" + prefixPath;
                item = item.Parent;
            }

            return prefixPath;
        }

        /// <summary>
        /// Indices below Folders.Count name a folder, larger ones a file: with 2 folders, index 3
        /// gives Files[1].
        /// </summary>
        public string GetItemName(int index)
        {
            if (index >= Folders.Count)
            {
                return Files[index - Folders.Count].Name;
            }

            return Folders[index].Name;
        }

        /// <summary>
        /// Adds this folder's own index only if it is a leaf, then the whole subtree, subfolders
        /// before files.
        /// </summary>
        public void AddRealIndices(List<UInt32> realIndices)
        {
            if (IsLeaf)
            {
                realIndices.Add(Index);
            }

            foreach (var folder in Folders)
            {
                folder.AddRealIndices(realIndices);
            }

            foreach (var file in Files)
            {
                realIndices.Add(file.Index);
            }
        }

        /// <summary>
        /// Positions follow GetItemName's layout and folders expand to their subtree; the result is
        /// sorted but not deduplicated.
        /// </summary>
        public void GetRealIndices(UInt32[] indices, List<UInt32> realIndices)
        {
            realIndices.Clear();
            foreach (var itemIndex in indices)
            {
                if (itemIndex < Folders.Count)
                {
                    Folders[Convert.ToInt32(itemIndex)].AddRealIndices(realIndices);
                }
                else
                {
                    realIndices.Add(Files[Convert.ToInt32(itemIndex) - Folders.Count].Index);
                }
            }

            realIndices.Sort();
        }

        /// <summary>
        /// Collects file indices of the subtree without clearing the list, and unlike
        /// AddRealIndices adds no folder's own index.
        /// </summary>
        public void GetAllIndices(List<UInt32> indices)
        {
            foreach (var folder in Folders)
            {
                folder.GetAllIndices(indices);
            }

            foreach (var file in Files)
            {
                indices.Add(file.Index);
            }
        }

        /// <summary>
        /// Post-order roll-up: totals are reset so repeated calls do not accumulate, files are
        /// filled from the archive, then each subfolder is computed and added in. Counts cover the
        /// whole subtree: 2 files plus a subfolder holding 3 files and 1 folder give NumSubFiles 5
        /// and NumSubFolders 2.
        /// </summary>
        public void CalculateSize(Intermediate.Archive archive)
        {
            PackSize = Size = 0;
             NumSubFolders=Folders.Count;
             NumSubFiles = Files.Count;
             CrcIsDefined = true;
             Crc = 0;
             for (var index = 0; index < Files.Count; index++)
             {
                uint itemIndex = Files[index].Index;
                Files[index].Size = archive.GetSize(itemIndex);
                Files[index].PackSize = archive.GetPackSize(itemIndex);
                Files[index].ModifyTime = archive.GetModifyTime(itemIndex);
                Size += archive.GetSize(itemIndex);
                PackSize += archive.GetPackSize(itemIndex);
                uint crc = archive.GetCrc(itemIndex);
                // A CRC of 0 counts as no CRC; it clears CrcIsDefined here and, through the loop
                // below, in every ancestor.
                if (crc != 0)
                    Crc += crc;
                else
                    CrcIsDefined = false;
            }
            // Only a folder with its own archive entry has a modify time of its own.
            if (IsLeaf)
                ModifyTime = archive.GetModifyTime(Index);

            for (int i = 0; i < Folders.Count; i++)
            {
                var folderItem = Folders[i];
                folderItem.CalculateSize(archive);
                Size += folderItem.Size;
                PackSize += folderItem.PackSize;
                NumSubFiles += folderItem.NumSubFiles;
                NumSubFolders += folderItem.NumSubFolders;
                Crc += folderItem.Crc;

                if (!folderItem.CrcIsDefined)
                    CrcIsDefined = false;
            }
        }
    }
}
