using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip
{
    /// <summary>
    /// Tells the user that an operation failed, with the localized text of a resource key and an
    /// OK button.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed class PreviewFailedDialog : ContentDialog
    {
        /// <summary>
        /// True when the dialog was closed with OK, false when it was dismissed.
        /// </summary>
        public bool Response { get; private set; }

        public PreviewFailedDialog(string key)
        {
            Content = new TextBlock { Text = ResMgr.T(key), TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap };
            PrimaryButtonText = ResMgr.T("POPUP_DIALOAG_OK_BTN");
            DefaultButton = ContentDialogButton.Primary;
            PrimaryButtonClick += (sender, args) => Response = true;
        }
    }
}
