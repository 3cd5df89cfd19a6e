using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of a safe extraction (extract, then scan for threats), in the single-archive
    /// progress control: the archive's name, the file being written, the percentage and a cancel
    /// button.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class SecureExtractProgressBar : ContentDialog
    {
        /// <summary>
        /// The shared progress view model; kept so an open dialog can be handed it again.
        /// </summary>
        public ProgressInfoViewModel progressBarVM { get; set; }

        /// <summary>
        /// The archive shown.
        /// </summary>
        public ArchiveProgressInfo progressInfo
        {
            get { return progressControl.progressBarVM; }
            set { progressControl.progressBarVM = value; }
        }

        /// <summary>
        /// Raised by the cancel button; the dialog stays open until the extraction ends.
        /// </summary>
        public event RoutedEventHandler OnSigleExtractPbClick
        {
            add { progressControl.OnSigleExtractPbClick += value; }
            remove { progressControl.OnSigleExtractPbClick -= value; }
        }

        public SecureExtractProgressBar()
        {
            this.InitializeComponent();
            progressControl.PbTitle = ResMgr.T("SECURE_EXTRACT_PROGRESSBAR_TIPS");
        }
    }
}
