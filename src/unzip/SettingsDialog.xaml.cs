using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.Utility;

namespace unzip
{
    /// <summary>
    /// The open-file-after-extract switch, saved as soon as it is toggled, and a button that opens
    /// the file association window.
    /// </summary>
    public sealed partial class SettingsDialog : ContentDialog
    {
        public SettingsDialog()
        {
            this.InitializeComponent();

            Title = ResMgr.T("unzip.View.helper.SettingsDialog.Title");
            CloseButtonText = ResMgr.T("unzip.View.helper.SettingsDialog.CloseButtonText");
            tsOpenFileAfterExtract.IsOn = CommConfigHelper.IsOpenFileAfterExtract();
        }

        private void TsOpenFileAfterExtract_Toggled(object sender, RoutedEventArgs e)
        {
            CommConfigHelper.SetCfgKeyValue_Force("IsOpenFileAfterExtract", tsOpenFileAfterExtract.IsOn);
        }

        private void BtnAssociationSettings_Click(object sender, RoutedEventArgs e)
        {
            UIUtility.NotifySetDefault();
        }
    }
}
