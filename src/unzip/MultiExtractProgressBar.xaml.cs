using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of several archives, one row each with its own cancel icon, and a button that
    /// cancels them all.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class MultiExtractProgressBar : ContentDialog
    {
        /// <summary>
        /// The archives shown, one row per entry of ProgressInfos; set before the dialog is shown.
        /// </summary>
        public ProgressInfoViewModel progressBarVM { get; set; }

        /// <summary>
        /// Raised by the cancel-all button; the dialog stays open until the extraction ends.
        /// </summary>
        public event RoutedEventHandler OnSigleExtractPbClick;

        /// <summary>
        /// Raised by a row's cancel icon; the sender's DataContext is that row's
        /// ArchiveProgressInfo.
        /// </summary>
        public event RoutedEventHandler OnPbCancelIconClick;

        public MultiExtractProgressBar()
        {
            this.InitializeComponent();
            Title = ResMgr.T("UNCOMPRESS_PROGRESSBAR_TIPS");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnSigleExtractPbClick?.Invoke(sender, e);
        }

        private void CancelIcon_Click(object sender, RoutedEventArgs e)
        {
            OnPbCancelIconClick?.Invoke(sender, e);
        }
    }
}
