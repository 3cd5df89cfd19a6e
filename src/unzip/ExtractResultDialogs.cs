using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.Service;
using unzip.userControl;

namespace unzip
{
    /// <summary>
    /// The dialogs shown when an extraction ends well: a message, Open folder and Close, and for
    /// the Download variants the promoted app's ad. Response is true when Open folder was chosen.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public class ExtractResultDialog : ContentDialog
    {
        public bool Response { get; private set; }

        /// <param name="messageKey">Resource key of the message.</param>
        /// <param name="adsPage">The page the ad is asked for; null shows no ad.</param>
        protected ExtractResultDialog(string messageKey, PageEnum? adsPage)
        {
            var message = new TextBlock { Text = ResMgr.T(messageKey), TextWrapping = TextWrapping.Wrap };
            if (adsPage == null)
            {
                Content = message;
            }
            else
            {
                var ads = new PromoteAdsControl();
                _ = ads.LoadAsync(adsPage.Value);
                Content = new StackPanel { Spacing = 12, Children = { message, ads } };
            }
            PrimaryButtonText = ResMgr.T("ALL_OPEN_FILE");
            CloseButtonText = ResMgr.T("ALL_CLOSE");
            DefaultButton = ContentDialogButton.Primary;
            PrimaryButtonClick += (sender, args) => Response = true;
        }
    }

    public sealed class UnCompressComplete : ExtractResultDialog
    {
        public UnCompressComplete() : base("UNCOMPRESS_EXTRACT_SUCCESS", null) { }
    }

    public sealed class UnCompressPageCompleteDownload : ExtractResultDialog
    {
        public UnCompressPageCompleteDownload() : base("UNCOMPRESS_EXTRACT_SUCCESS", PageEnum.UncompressPage) { }
    }

    public sealed class UnCompressPageNoVirus : ExtractResultDialog
    {
        public UnCompressPageNoVirus() : base("UNCOMPRESS_NO_VIRUS", null) { }
    }

    public sealed class UnCompressPageNoVirusDownload : ExtractResultDialog
    {
        public UnCompressPageNoVirusDownload() : base("UNCOMPRESS_NO_VIRUS", PageEnum.SecureExtractPage) { }
    }

    public sealed class UnCompressPageDangerousFile : ExtractResultDialog
    {
        public UnCompressPageDangerousFile() : base("UNCOMPRESS_DANGEROUS_FILE", null) { }
    }

    public sealed class UnCompressPageDangerousFileDownload : ExtractResultDialog
    {
        public UnCompressPageDangerousFileDownload() : base("UNCOMPRESS_DANGEROUS_FILE", PageEnum.SecureExtractPage) { }
    }
}
