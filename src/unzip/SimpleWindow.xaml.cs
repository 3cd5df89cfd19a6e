using Microsoft.UI.Xaml;
using unzip.Common;

namespace unzip
{
    /// <summary>
    /// The small window of the context-menu operations: its frame shows one RightMenuView page at a
    /// time, and each page sizes the window to its control.
    /// </summary>
    public sealed partial class SimpleWindow : Window
    {
        public SimpleWindow()
        {
            this.InitializeComponent();
            Title = ThisPackage.Instance.DisplayName;
        }

        /// <summary>
        /// Closes this window.
        /// </summary>
        public void CloseCurrentWindow()
        {
            this.Close();
        }
    }
}
