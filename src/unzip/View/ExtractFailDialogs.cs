using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;

namespace unzip.View
{
    /// <summary>
    /// Tells the user that an archive could not be extracted.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed class UnCompressPageFail : ContentDialog
    {
        public UnCompressPageFail()
        {
            Content = new TextBlock { Text = ResMgr.T("UNCOMPRESS_EXTRACT_FAILED"), TextWrapping = TextWrapping.Wrap };
            CloseButtonText = ResMgr.T("ALL_CLOSE");
        }
    }

    /// <summary>
    /// Tells the user which archives could not be extracted, one name a line.
    /// </summary>
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed class UnCompressPageMultiFail : ContentDialog
    {
        public UnCompressPageMultiFail(List<string> names)
        {
            Content = new ScrollViewer
            {
                MaxHeight = 300,
                Content = new TextBlock
                {
                    Text = ResMgr.T("UNCOMPRESS_MULTI_EXTRACT_FAILED") + "\n" + string.Join("\n", names),
                    TextWrapping = TextWrapping.Wrap
                }
            };
            CloseButtonText = ResMgr.T("ALL_CLOSE");
        }
    }
}
