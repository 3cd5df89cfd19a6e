/*
 * Shows the simple window's failure page for a multi-archive extraction. It sizes the window to
 * its control, fills the control with the root folder name of each task, and closes the window
 * when the user clicks close.
 */
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Input;
using Microsoft.UI.Xaml.Media;
using Microsoft.UI.Xaml.Navigation;
using Windows.Foundation;
using Windows.Foundation.Collections;
using unzip.Model;
using unzip.userControl;

namespace unzip.RightMenuView
{
    [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class UnCompressMultiFailPage : Page
    {
        public UnCompressMultiFailPage()
        {
            // InitializeComponent must run first, because the window is sized from the control's
            // Width and Height, which exist only once the markup is loaded.
            this.InitializeComponent();
            ((App)Application.Current).SetSimpleWindowSize((int)unCompressMultiFailControl.Width, (int)unCompressMultiFailControl.Height);

            Utility.TelemetryHelper.telemetryClient.TrackEvent("SimpleWindow.UnCompressMultiFailPage.Show");
        }

        protected override void OnNavigatedTo(NavigationEventArgs e)
        {
            base.OnNavigatedTo(e);
            if (!(e.Parameter is NavigateArgsForSimpleWindow args)) 
            {
                return;
            }

            // If any of these is missing, the list is left unset rather than shown partly filled.
            if (args.ArchiveTasks == null || args.OutputFolder == null || args.SimpleWindow == null) 
            {
                return;
            }
            var archives = args.ArchiveTasks;
            var names = new List<string>();
            foreach (var t in archives)
            {
                names.Add(t.RootFolder.Name);
            }

            unCompressMultiFailControl.FailedInfos = names;
        }

        private void unCompressMultiFailControl_OnBtnCloseClick(object sender, RoutedEventArgs e)
        {
            var curwindow = ((App)Application.Current).mainwindow;
            // Only a SimpleWindow is closed; in any other window the click does nothing.
            if (curwindow is SimpleWindow)
            {
                ((SimpleWindow)curwindow).CloseCurrentWindow();
            }
        }
    }
}
