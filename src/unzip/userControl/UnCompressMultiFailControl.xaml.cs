using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System.Collections.Generic;
using unzip.Common;

namespace unzip.userControl
{
    /// <summary>
    /// Lists the archives that could not be extracted, with a close button.
    /// </summary>
    public sealed partial class UnCompressMultiFailControl : UserControl
    {
        /// <summary>
        /// Raised by the close button.
        /// </summary>
        public event RoutedEventHandler OnBtnCloseClick;

        /// <summary>
        /// The names shown, one a line.
        /// </summary>
        public List<string> FailedInfos
        {
            set { this.FailedList.ItemsSource = value; }
        }

        public UnCompressMultiFailControl()
        {
            this.InitializeComponent();
            this.TbFailed.Text = ResMgr.T("UNCOMPRESS_MULTI_EXTRACT_FAILED");
            this.BtnClose.Content = ResMgr.T("ALL_CLOSE");
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            OnBtnCloseClick?.Invoke(sender, e);
        }
    }
}
