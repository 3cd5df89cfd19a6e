/*
 * Failure page for the simple window: it sizes the window to its control and records a show event.
 * Its close button closes the window when the app's main window is a SimpleWindow.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Navigation;
using unzip.Utility;

namespace unzip.RightMenuView
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressFailPage : Page
    {
        public UnCompressFailPage()
        {
            this.InitializeComponent();
            ((App)App.Current).SetSimpleWindowSize((int)unCompressPageFailControl.Width, (int)unCompressPageFailControl.Height);
            TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.UnCompressFailPage.Show");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
        }

        /// <summary>
        /// Does nothing if the main window is of another type.
        /// </summary>
        private void unCompressPageFailControl_OnBtnCloseClick(object sender, RoutedEventArgs e)
        {
            var w = ((App)App.Current).mainwindow;
            if (w is SimpleWindow)
            {
                (w as SimpleWindow).CloseCurrentWindow();
            }
        }
    }
}
