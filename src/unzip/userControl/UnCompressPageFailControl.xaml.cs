using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip.userControl
{
    /// <summary>
    /// Says that the archive could not be extracted, with a close button.
    /// </summary>
    public sealed partial class UnCompressPageFailControl : UserControl
    {
        /// <summary>
        /// Raised by the close button.
        /// </summary>
        public event RoutedEventHandler OnBtnCloseClick;

        public UnCompressPageFailControl()
        {
            this.InitializeComponent();
            this.TbFailed.Text = ResMgr.T("UNCOMPRESS_EXTRACT_FAILED");
            this.BtnClose.Content = ResMgr.T("ALL_CLOSE");
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            OnBtnCloseClick?.Invoke(sender, e);
        }
    }
}
