using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.NSDAHelper;

namespace unzip
{
    /// <summary>
    /// Collects an e-mail address, comments and a category and sends them. Send stays disabled
    /// while the comments are empty.
    /// </summary>
    public sealed partial class FeedbackDialog : ContentDialog
    {
        public FeedbackDialog()
        {
            this.InitializeComponent();

            Title = ResMgr.T("FEEDBACK_TITLE");
            PrimaryButtonText = ResMgr.T("FEEDBACK_SEND");
            CloseButtonText = ResMgr.T("ALL_CANCEL");
        }

        private void TbComments_TextChanged(object sender, TextChangedEventArgs e)
        {
            IsPrimaryButtonEnabled = !string.IsNullOrEmpty(tbComments.Text);
        }

        private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            string category = (string)((ComboBoxItem)cbCategory.SelectedItem).Tag;
            FeedbackHelper.PostFeedbackData(tbEmail.Text, tbComments.Text, category);
            // A user who sent feedback is not asked to rate again.
            CommConfigHelper.SetCfgKeyValue_Force("RateAction", RateAction.Feedback);
        }
    }
}
