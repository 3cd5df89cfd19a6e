using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip
{
    /// <summary>
    /// Asks whether a file or folder already in the archive under the same name is replaced.
    /// Response is OK only when the user picks Replace.
    /// </summary>
    public sealed class CompressAddFileReplace : ContentDialog
    {
        public UserChoice Response { get; private set; } = UserChoice.CANCEL;

        public CompressAddFileReplace(bool isFile, string name)
        {
            Title = ResMgr.T("COMPRESS_REPLACE_TITLE");
            Content = new TextBlock
            {
                Text = string.Format(isFile ? ResMgr.T("COMPRESS_REPLACE_FILE_CONTENT") : ResMgr.T("COMPRESS_REPLACE_FOLDER_CONTENT"), name),
                TextWrapping = Microsoft.UI.Xaml.TextWrapping.Wrap
            };
            PrimaryButtonText = ResMgr.T("COMPRESS_REPLACE_OK");
            CloseButtonText = ResMgr.T("ALL_CANCEL");
            DefaultButton = ContentDialogButton.Primary;
            Closed += (sender, args) => Response = args.Result == ContentDialogResult.Primary ? UserChoice.OK : UserChoice.CANCEL;
        }
    }
}
