using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of one archive being extracted: its name, the file being written, the percentage
    /// and a cancel button.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class SigleExtractProgressBar : ContentDialog
    {
        /// <summary>
        /// The archive shown; set before the dialog is shown.
        /// </summary>
        public ArchiveProgressInfo progressBarVM { get; set; }

        /// <summary>
        /// Raised by the cancel button; the dialog stays open until the extraction ends.
        /// </summary>
        public event RoutedEventHandler OnSigleExtractPbClick;

        public SigleExtractProgressBar()
        {
            this.InitializeComponent();
            Title = ResMgr.T("UNCOMPRESS_PROGRESSBAR_TIPS");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnSigleExtractPbClick?.Invoke(sender, e);
        }
    }
}
