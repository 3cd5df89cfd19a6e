using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip.userControl
{
    /// <summary>
    /// Asks for the password of one archive.
    /// </summary>
    public sealed partial class PasswordControl : UserControl
    {
        /// <summary>
        /// Raised by the OK button; read Password then.
        /// </summary>
        public event RoutedEventHandler OnOkClick;

        /// <summary>
        /// Raised by the cancel (or, with several archives, skip) button.
        /// </summary>
        public event RoutedEventHandler OnCancelClick;

        /// <summary>
        /// True when the archive is one of several: cancelling then skips only this one, and the
        /// button says so.
        /// </summary>
        public bool IsMultiple
        {
            set { this.BtnCancel.Content = ResMgr.T(value ? "ALL_SKIP" : "ALL_CANCEL"); }
        }

        /// <summary>
        /// The name of the archive the password is for.
        /// </summary>
        public string FileName
        {
            set { this.RunFileName.Text = value; }
        }

        public string Password
        {
            get { return this.PbPassword.Password; }
        }

        public PasswordControl()
        {
            this.InitializeComponent();
            this.TbTitle.Text = ResMgr.T("PASSWORD_TITLE");
            this.RunTips.Text = ResMgr.T("PASSWORD_TIPS");
            this.TbWrongPassword.Text = ResMgr.T("PASSWORD_WRONG_TIPS");
            this.BtnOk.Content = ResMgr.T("POPUP_DIALOAG_OK_BTN");
            this.IsMultiple = false;
        }

        /// <summary>
        /// Shows or hides the line saying that the last password was wrong.
        /// </summary>
        public void ShowWrongPasswordTip(bool isShow)
        {
            this.TbWrongPassword.Visibility = isShow ? Visibility.Visible : Visibility.Collapsed;
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            OnOkClick?.Invoke(sender, e);
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnCancelClick?.Invoke(sender, e);
        }
    }
}
