/*
 * Holds the list of Info rows a view binds to and edits it in place, so bound controls see each
 * add, remove and clear as a collection change. Replace and rename remove the matching row and
 * append it, so edited rows end up last. The sort methods reorder by clearing the list and
 * re-adding every row, which raises a reset followed by one add per row rather than moves.
 */
using Microsoft.UI.Xaml.Media;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace unzip.Model
{
    public class FileInfoViewModel
    {
        private ObservableCollection<Info> infos = new ObservableCollection<Info>();

        public ObservableCollection<Info> Infos { get { return infos; } }

        public FileInfoViewModel()
        {
        }

        public void AddFileInfo(FileInfo fileInfo)
        {
            infos.Add(fileInfo);
        }

        public bool ReplaceInfoByFullPath(Info info)
        {
            // An info without a path is rejected and is not added.
            if (string.IsNullOrEmpty(info.FullPath))
            {
                return false;
            }

            for (int i = 0; i < infos.Count; i++)
            {
                // Rows without a path never match, and if no row matches the info is simply
                // appended, so this method also works as an add.
                if (string.IsNullOrEmpty(infos[i].FullPath))
                {
                    continue;
                }
                if (info.FullPath == infos[i].FullPath)
                {
                    infos.Remove(infos[i]);
                    // Only the first row with the same path is removed, and any later duplicates
                    // stay.
                    break;
                }
            }
            infos.Add(info);
            return true;
        }


        public void DeleteInfo(Info info)
        {
            for (int i = 0; i < infos.Count; i++)
            {
                // Matches by Name, not by path or ID, and removes only the first match; a name
                // that is not present changes nothing.
                if (info.Name == infos[i].Name)
                {
                    infos.Remove(infos[i]);
                    return;
                }
            }
        }

        /// <summary>
        /// Renamed rows move to the end. Returns false for empty names, when no row has name or when
        /// newName is already used.
        /// </summary>
        public bool RenameInfoByName(string name, string newName)
        {
            if (string.IsNullOrEmpty(name) || string.IsNullOrEmpty(newName))
            {
                return false;
            }
            Info info = null;
            for (int i = 0; i < infos.Count; i++)
            {
                if (name == infos[i].Name)
                {
                    info = infos[i];
                    // This check runs only once the source row is found, so renaming a row to its
                    // own name returns false and leaves the row where it was.
                    if (infos.FirstOrDefault(item => item.Name.Equals(newName)) != null)
                    {
                        return false;
                    }
                    info.Name = newName;
                    infos.Remove(infos[i]);
                    break;
                }
            }
            if (info == null)
            {
                return false;
            }
            infos.Add(info);
            return true;
        }

        public void Clear()
        {
            this.infos.Clear();
        }

        public void SortByModifyDate()
        {
            ObservableCollection<Info> oc = new ObservableCollection<Info>();
            // Orders by the ModifyDate text, not by ModifyDateTimeOffset, so the order is that of
            // the strings.
            foreach (var item in infos.OrderBy(info => info.ModifyDate))
            {
                // The sorted copy is built before clearing because OrderBy is lazy and would
                // otherwise read the emptied collection.
                oc.Add(item);
            }

            this.infos.Clear();
            foreach (var item in oc)
            {
                this.infos.Add(item);
            }
        }

        public void SortBySize()
        {
            ObservableCollection<Info> oc = new ObservableCollection<Info>();
            foreach (var item in infos.OrderBy(info => info.Size))
            {
                oc.Add(item);
            }
            this.infos.Clear();
            foreach (var item in oc)
            {
                this.infos.Add(item);
            }
        }

        public void SortById()
        {
            ObservableCollection<Info> oc = new ObservableCollection<Info>();
            foreach (var item in infos.OrderBy(info => info.ID))
            {
                oc.Add(item);
            }
            this.infos.Clear();
            foreach (var item in oc)
            {
                this.infos.Add(item);
            }
        }
    }
}
