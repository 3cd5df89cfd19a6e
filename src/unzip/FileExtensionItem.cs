/*
 * Holds one file extension option with its display name, a recommended flag and a selection state.
 */
using unzip.Common;

namespace unzip
{
    public class FileExtensionItem : BindableBase
    {
        private bool isSelected;

        public string FileExtension { get; set; }

        public string DisplayName { get; set; }

        public bool IsRecommend { get; set; }

        public bool IsSelected
        {
            get => isSelected;
            // Unlike the auto-properties above, only this setter goes through SetProperty.
            set => SetProperty(ref isSelected, value);
        }

    }
}
