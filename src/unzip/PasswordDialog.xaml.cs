using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip
{
    /// <summary>
    /// Asks for the password of one archive. OK and Cancel fill PasswordDialogResult and raise
    /// OnPasswordDlgClick; a dialog closed any other way leaves IsOK false.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class PasswordDialog : ContentDialog
    {
        public PasswordDialogResult PasswordDialogResult { get; } = new PasswordDialogResult { IsOK = false, InputText = string.Empty };

        public event RoutedEventHandler OnPasswordDlgClick;

        /// <summary>
        /// With isMulti (other archives are extracted too) Cancel reads Skip, since it gives up
        /// only this archive.
        /// </summary>
        public PasswordDialog(string name, bool isMulti)
        {
            this.InitializeComponent();
            Title = ResMgr.T("PASSWORD_TITLE");
            PrimaryButtonText = ResMgr.T("POPUP_DIALOAG_OK_BTN");
            CloseButtonText = ResMgr.T(isMulti ? "ALL_SKIP" : "ALL_CANCEL");
            TbFileName.Text = name;
        }

        public void ShowWrongPasswordTip(bool show)
        {
            TbWrongPassword.Visibility = show ? Visibility.Visible : Visibility.Collapsed;
        }

        private void PasswordDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            PasswordDialogResult.IsOK = true;
            PasswordDialogResult.InputText = PbPassword.Password;
            OnPasswordDlgClick?.Invoke(this, new RoutedEventArgs());
        }

        private void PasswordDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            PasswordDialogResult.Clear();
            OnPasswordDlgClick?.Invoke(this, new RoutedEventArgs());
        }
    }
}
