using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of a safe extraction (extract, then scan for threats): the archive's name, the
    /// file being written, the percentage and a cancel button.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class SecureExtractProgressBar : ContentDialog
    {
        /// <summary>
        /// The shared progress view model; kept so an open dialog can be handed it again.
        /// </summary>
        public ProgressInfoViewModel progressBarVM { get; set; }

        /// <summary>
        /// The archive shown; set before the dialog is shown.
        /// </summary>
        public ArchiveProgressInfo progressInfo { get; set; }

        /// <summary>
        /// Raised by the cancel button; the dialog stays open until the extraction ends.
        /// </summary>
        public event RoutedEventHandler OnSigleExtractPbClick;

        public SecureExtractProgressBar()
        {
            this.InitializeComponent();
            Title = ResMgr.T("SECURE_EXTRACT_PROGRESSBAR_TIPS");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnSigleExtractPbClick?.Invoke(sender, e);
        }
    }
}
