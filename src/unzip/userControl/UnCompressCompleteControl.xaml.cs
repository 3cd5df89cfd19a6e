using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using System.Runtime.Versioning;
using unzip.Common;

namespace unzip.userControl
{
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressCompleteControl : UserControl
    {
        /// <summary>
        /// Open the delegate of the file
        /// </summary>
        public event OpenFolderClickDelegate OnOpenFolderClick;

        /// <summary>
        /// Handlers return a Task, but the click handler below discards it without awaiting, so the
        /// click returns before the handler finishes. With several subscribers, only the last
        /// handler's Task comes back from Invoke.
        /// </summary>
        public delegate System.Threading.Tasks.Task OpenFolderClickDelegate(object sender, RoutedEventArgs e);

        /// <summary>
        /// Close the event delegate
        /// </summary>
        public event NotOpenClickDelegate OnNotOpenClick;

        public delegate void NotOpenClickDelegate(object sender, RoutedEventArgs e);

        /// <summary>
        /// Initialization
        /// </summary>
        public UnCompressCompleteControl()
        {
            // Must run first; it creates the named elements, which are null until then.
            this.InitializeComponent();
            // Button and message texts are read once at construction, so a language change
            // afterwards is not shown until a new instance is created.
            this.BtnOpenfolderNo.Content = ResMgr.T("ALL_CLOSE");
            this.BtnOpenfolderYes.Content = ResMgr.T("ALL_OPEN_FILE");
            this.ExtractSuccess.Text = ResMgr.T("UNCOMPRESS_EXTRACT_SUCCESS");
        }

        /// <summary>
        /// Close without opening the folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void NotOpenButton_Click(object sender, RoutedEventArgs e)
        {
            // Close the decompression completion prompt
            OnNotOpenClick?.Invoke(sender, e);
        }

        /// <summary>
        /// Open folder
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OpenFolderButton_Click(object sender, RoutedEventArgs e)
        {
            // Open the folder, customize the logic to open the folder
            OnOpenFolderClick?.Invoke(sender, e);
        }
    }
}
