using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Threading;
using System.Threading.Tasks;

namespace unzip.Utility
{
    /// <summary>
    /// WinUI allows one open ContentDialog per window; dialogs shown through here wait their turn.
    /// </summary>
    public static class ContentDialogExtensions
    {
        private static readonly SemaphoreSlim dialogQueue = new SemaphoreSlim(1, 1);

        /// <summary>
        /// Shows the dialog on the current main window once every dialog queued before it has
        /// closed; completes when it closes.
        /// </summary>
        public static async Task ShowAsyncQueue(this ContentDialog dialog)
        {
            await dialogQueue.WaitAsync();
            try
            {
                dialog.XamlRoot = ((App)Application.Current).mainwindow.Content.XamlRoot;
                dialog.Style = Application.Current.Resources["DefaultContentDialogStyle"] as Style;
                await dialog.ShowAsync();
            }
            finally
            {
                dialogQueue.Release();
            }
        }
    }
}
