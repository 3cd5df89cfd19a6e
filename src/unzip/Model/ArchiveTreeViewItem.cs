/*
 * Holds one node of a tree of archive entries, with display data that callers set and a child
 * collection created on first read. Only IsExpanded and IsSelected raise PropertyChanged, and only
 * when their value actually changes, so bound views are not told of changes to any other property.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using Microsoft.UI.Xaml.Media;

namespace unzip.Model
{
    public class ArchiveTreeViewItem : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private ObservableCollection<ArchiveTreeViewItem> m_children;
        private bool m_isExpanded;
        private bool m_isSelected;

        public string Name { get; set; }

        public string ModifyDate { get; set; }
        public UInt64 Size { get; set; }
        public UInt32 ID { get; set; }

        public string DisplaySize { get; set; }
        public string FullPath { get; set; }
        public string RootFullPath { get; set; }

        public ImageSource Icon { get; set; }

        public enum TreeViewItemType
        {
            Folder,
            File,
            None
        }
        public TreeViewItemType Type { get; set; }

        public string DisplayType { get; set; }
        
        /// <summary>
        /// HasChildren is set on its own, and nothing here keeps it in step with the number of
        /// items in Children.
        /// </summary>
        public bool HasChildren { get; set; }

        public ObservableCollection<ArchiveTreeViewItem> Children
        {
            // Reading Children never returns null, because the first read creates an empty
            // collection, so a node that was never filled reads as empty.
            get
            {
                if (m_children == null)
                {
                    m_children = new ObservableCollection<ArchiveTreeViewItem>();
                }
                return m_children;
            }
            // If null is assigned here, the next read replaces it with a new empty collection.
            set => m_children = value;
        }

        public bool IsExpanded
        {
            get => m_isExpanded;
            set
            {
                if (m_isExpanded != value)
                {
                    m_isExpanded = value;
                    NotifyPropertyChanged("IsExpanded");
                }
            }
        }

        public bool IsSelected
        {
            get => m_isSelected;
            set
            {
                if (m_isSelected != value)
                {
                    m_isSelected = value;
                    NotifyPropertyChanged("IsSelected");
                }
            }
        }

        private void NotifyPropertyChanged(string propertyName)
        {
            // Checks for subscribers first, because invoking a null event delegate would throw.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
