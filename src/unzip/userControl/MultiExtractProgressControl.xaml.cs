using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.ViewModel;

namespace unzip.userControl
{
    /// <summary>
    /// Progress of several archives, one row each with its own cancel icon, and a button that
    /// cancels them all.
    /// </summary>
    public sealed partial class MultiExtractProgressControl : UserControl
    {
        /// <summary>
        /// Raised by the cancel-all button; the sender is the button.
        /// </summary>
        public event RoutedEventHandler OnMultiExtractPbClick;

        /// <summary>
        /// Raised by a row's cancel icon; the sender is the icon's button, whose DataContext is
        /// that row's ArchiveProgressInfo.
        /// </summary>
        public event RoutedEventHandler OnPbCancelIconClick;

        public static readonly DependencyProperty progressBarVMProperty =
            DependencyProperty.Register(nameof(progressBarVM), typeof(ProgressInfoViewModel), typeof(MultiExtractProgressControl), new PropertyMetadata(null));

        /// <summary>
        /// Its ProgressInfos are the rows.
        /// </summary>
        public ProgressInfoViewModel progressBarVM
        {
            get { return (ProgressInfoViewModel)GetValue(progressBarVMProperty); }
            set { SetValue(progressBarVMProperty, value); }
        }

        public MultiExtractProgressControl()
        {
            this.InitializeComponent();
            this.TbTitle.Text = ResMgr.T("UNCOMPRESS_PROGRESSBAR_TIPS");
            this.BtnCancelAll.Content = ResMgr.T("ALL_CANCEL_ALL");
        }

        private void CancelIcon_Click(object sender, RoutedEventArgs e)
        {
            OnPbCancelIconClick?.Invoke(sender, e);
        }

        private void BtnCancelAll_Click(object sender, RoutedEventArgs e)
        {
            OnMultiExtractPbClick?.Invoke(sender, e);
        }
    }
}
