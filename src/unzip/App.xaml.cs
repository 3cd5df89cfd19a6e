using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Microsoft.UI.Xaml;
using System;
using System.IO;
using unzip.Common;

namespace unzip
{
    public partial class App : Application
    {
        /// <summary>
        /// The window the app shows; pages and UIUtility read it through Application.Current.
        /// </summary>
        public Window mainwindow;

        [STAThread]
        static void Main(string[] args)
        {
            // The self-contained Windows App SDK: load its runtime before WinUI starts.
            Microsoft.Windows.Foundation.UndockedRegFreeWinRTCS.NativeMethods.WindowsAppRuntime_EnsureIsLoaded();
            WinRT.ComWrappersSupport.InitializeComWrappers();
            Application.Start(p =>
            {
                var context = new Microsoft.UI.Dispatching.DispatcherQueueSynchronizationContext(Microsoft.UI.Dispatching.DispatcherQueue.GetForCurrentThread());
                System.Threading.SynchronizationContext.SetSynchronizationContext(context);
                new App();
            });
        }

        public App()
        {
            this.InitializeComponent();
        }

        protected override void OnLaunched(LaunchActivatedEventArgs args)
        {
            ConfigureLog();
            AppConfig.Start();
            mainwindow = new MainWindow();
            mainwindow.Activate();
        }

        /// <summary>
        /// Every class logs through LogManager into a rolling file under the app's data folder.
        /// </summary>
        private static void ConfigureLog()
        {
            var layout = new PatternLayout("%date [%thread] %-5level %logger - %message%newline");
            layout.ActivateOptions();
            var appender = new RollingFileAppender
            {
                File = Path.Combine(ThisPackage.DataPath, "Logs", "unarchiverOne.log"),
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = 5,
                MaximumFileSize = "5MB",
                Layout = layout
            };
            appender.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(LogManager.GetRepository(typeof(App).Assembly), appender);
        }

        /// <summary>
        /// Puts the window above all others that are not topmost; a zero handle means mainwindow.
        /// </summary>
        public void SetWindowTop(IntPtr hwnd)
        {
            unarchiverOne.Utility.WindowUtility.SetWindowTop(hwnd == IntPtr.Zero ? WinRT.Interop.WindowNative.GetWindowHandle(mainwindow) : hwnd);
        }

        /// <summary>
        /// Takes the topmost state off again (the window stays in front); a zero handle means mainwindow.
        /// </summary>
        public void SetWindowNoTopmost(IntPtr hwnd)
        {
            unarchiverOne.Utility.WindowUtility.SetWindowNoTopmost(hwnd == IntPtr.Zero ? WinRT.Interop.WindowNative.GetWindowHandle(mainwindow) : hwnd);
        }

        /// <summary>
        /// Sizes mainwindow to width x height effective pixels.
        /// </summary>
        public void SetSimpleWindowSize(int width, int height)
        {
            unarchiverOne.Utility.WindowUtility.SetWindowSize(WinRT.Interop.WindowNative.GetWindowHandle(mainwindow), mainwindow, width, height);
        }
    }
}
