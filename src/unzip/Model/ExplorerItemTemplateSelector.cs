using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;

namespace unzip.Model
{
    class ExplorerItemTemplateSelector : DataTemplateSelector
    {
        public DataTemplate FolderTemplate { get; set; }

        public DataTemplate FileTemplate { get; set; }

        /// <summary>
        /// Anything that is not an ArchiveTreeViewItem leaves treeViewItem null, and reading Type then throws.
        /// </summary>
        protected override DataTemplate SelectTemplateCore(object item)
        {
            ArchiveTreeViewItem treeViewItem = item as ArchiveTreeViewItem;
            if (treeViewItem.Type == ArchiveTreeViewItem.TreeViewItemType.Folder)
            {
                return FolderTemplate;
            }

            // Every type other than Folder uses the file template.
            return FileTemplate;
        }
    }
}
