using System;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip
{
    /// <summary>
    /// Asks the user to rate the app. Rate, No thanks and any other close give Result; the answer
    /// and the time it was shown are stored for CommConfigHelper.IsNeedShowRateNew.
    /// </summary>
    public sealed class RateDialog : ContentDialog
    {
        public RateDialogResult Result { get; private set; } = RateDialogResult.Close;

        public RateDialog()
        {
            Title = ResMgr.T("RATE_TITLE");
            Content = new TextBlock { Text = ResMgr.T("RATE_CONTENT"), TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap };
            PrimaryButtonText = ResMgr.T("RATE_RATE_BTN");
            SecondaryButtonText = ResMgr.T("RATE_NO_THANKS_BTN");
            CloseButtonText = ResMgr.T("ALL_CLOSE");
            DefaultButton = ContentDialogButton.Primary;
            Closed += RateDialog_Closed;
        }

        private void RateDialog_Closed(ContentDialog sender, ContentDialogClosedEventArgs args)
        {
            Result = args.Result == ContentDialogResult.Primary ? RateDialogResult.Rate
                : args.Result == ContentDialogResult.Secondary ? RateDialogResult.NoThanks
                : RateDialogResult.Close;

            // No thanks counts as a close: only Rate and Feedback stop the prompt for good.
            CommConfigHelper.SetCfgKeyValue_Force("RateAction", Result == RateDialogResult.Rate ? RateAction.Rate : RateAction.Close);
            CommConfigHelper.SetCfgKeyValue_Force("LastShowRateDialog", DateTime.Now.ToString());
        }
    }
}
