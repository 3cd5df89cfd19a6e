using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip
{
    /// <summary>
    /// Progress of one archive being extracted, in the control the context-menu window shows too:
    /// its name, the file being written, the percentage and a cancel button.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class SigleExtractProgressBar : ContentDialog
    {
        public ArchiveProgressInfo progressBarVM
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

        public SigleExtractProgressBar()
        {
            this.InitializeComponent();
            progressControl.PbTitle = ResMgr.T("UNCOMPRESS_PROGRESSBAR_TIPS");
        }
    }
}
