using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of several archives, in the control the context-menu window shows too: one row
    /// each with its own cancel icon, and a button that cancels them all.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class MultiExtractProgressBar : ContentDialog
    {
        public ProgressInfoViewModel progressBarVM
        {
            get { return progressControl.progressBarVM; }
            set { progressControl.progressBarVM = value; }
        }

        /// <summary>
        /// Raised by the cancel-all button; the dialog stays open until the extraction ends.
        /// </summary>
        public event RoutedEventHandler OnMultiExtractPbClick
        {
            add { progressControl.OnMultiExtractPbClick += value; }
            remove { progressControl.OnMultiExtractPbClick -= value; }
        }

        /// <summary>
        /// Raised by a row's cancel icon; the sender's DataContext is that row's
        /// ArchiveProgressInfo.
        /// </summary>
        public event RoutedEventHandler OnPbCancelIconClick
        {
            add { progressControl.OnPbCancelIconClick += value; }
            remove { progressControl.OnPbCancelIconClick -= value; }
        }

        public MultiExtractProgressBar()
        {
            this.InitializeComponent();
        }
    }
}
