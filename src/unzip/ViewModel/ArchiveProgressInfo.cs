using unzip.Common;
using unzip.Intermediate;

namespace unzip.ViewModel
{
    /// <summary>
    /// Progress of one archive as one progress bar (or one row of the progress list) shows it.
    /// </summary>
    public class ArchiveProgressInfo : BindableBase
    {
        private Archive archive;
        private string srcRootFolder;
        private int progress;
        private string srcFileName;
        private bool showErrorIcon;

        /// <summary>
        /// The archive this row reports on; the view model finds rows by it, and cancel goes to it.
        /// </summary>
        public Archive Archive
        {
            get => archive;
            set => SetProperty(ref archive, value);
        }

        /// <summary>
        /// Name of the archive file (its root folder in the tree).
        /// </summary>
        public string SrcRootFolder
        {
            get => srcRootFolder;
            set => SetProperty(ref srcRootFolder, value);
        }

        /// <summary>
        /// Percent done, 0 to 100.
        /// </summary>
        public int Progress
        {
            get => progress;
            set => SetProperty(ref progress, value);
        }

        /// <summary>
        /// The entry last finished.
        /// </summary>
        public string SrcFileName
        {
            get => srcFileName;
            set => SetProperty(ref srcFileName, value);
        }

        /// <summary>
        /// True when the archive's extraction did not succeed.
        /// </summary>
        public bool ShowErrorIcon
        {
            get => showErrorIcon;
            set => SetProperty(ref showErrorIcon, value);
        }
    }
}
