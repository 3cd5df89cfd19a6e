using log4net;
using log4net.Appender;
using log4net.Layout;
using Microsoft.UI.Xaml;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using unzip.Common;
using unzip.Utility;
using Windows.Storage;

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

        private static readonly ILog log = LogManager.GetLogger(typeof(App));

        /// <summary>
        /// Without an operation the main window opens (Open puts the archives given on its extract
        /// page); the other operations run in a SimpleWindow, and the app ends when it closes.
        /// </summary>
        protected override async void OnLaunched(LaunchActivatedEventArgs args)
        {
            ConfigureLog();
            AppConfig.Start();
            // Resolved now, so that a drag-out later finds them at once.
            _ = ThisPackage.Instance.TemporaryFolder;
            _ = ThisPackage.Instance.LocalCacheFolder;
            // LaunchActivatedEventArgs.Arguments is empty for an unpackaged app.
            var (operation, paths) = ParseStartArguments(Environment.GetCommandLineArgs().Skip(1).ToList());
            if (operation == OperationParam.Open)
            {
                mainwindow = new MainWindow();
                mainwindow.Activate();
                if (paths.Count > 0)
                {
                    ((MainWindow)mainwindow).OpenArchives((await GetStorageItemsAsync(paths)).OfType<StorageFile>().ToList());
                }
                return;
            }

            var simpleWindow = new SimpleWindow();
            mainwindow = simpleWindow;
            simpleWindow.Activate();
            try
            {
                // Dialogs need the window's XamlRoot, which its content has once loaded.
                if (simpleWindow.mainframe.XamlRoot == null)
                {
                    var loaded = new TaskCompletionSource<bool>();
                    simpleWindow.mainframe.Loaded += (sender, e) => loaded.TrySetResult(true);
                    await loaded.Task;
                }
                if (!await RunOperationAsync(operation, await GetStorageItemsAsync(paths)))
                {
                    simpleWindow.CloseCurrentWindow();
                }
            }
            catch (Exception ex)
            {
                log.Debug($"{operation} failed: {ex.Message}");
                simpleWindow.CloseCurrentWindow();
            }
        }

        /// <summary>
        /// The start-argument rule. args are the arguments after the program's path: the first names
        /// an OperationParam in any case, the others are paths. No argument, an unknown operation,
        /// or an operation other than Open without paths gives Open without paths.
        /// </summary>
        public static (OperationParam Operation, List<string> Paths) ParseStartArguments(IReadOnlyList<string> args)
        {
            if (args.Count > 0)
            {
                foreach (OperationParam operation in Enum.GetValues(typeof(OperationParam)))
                {
                    if (string.Equals(args[0], operation.ToString(), StringComparison.OrdinalIgnoreCase))
                    {
                        List<string> paths = args.Skip(1).ToList();
                        return (paths.Count > 0 ? operation : OperationParam.Open, paths);
                    }
                }
            }
            return (OperationParam.Open, new List<string>());
        }

        /// <summary>
        /// The file or folder at each path; a path that cannot be opened is logged and left out.
        /// </summary>
        private static async Task<List<IStorageItem>> GetStorageItemsAsync(List<string> paths)
        {
            var items = new List<IStorageItem>();
            foreach (var path in paths)
            {
                try
                {
                    items.Add(Directory.Exists(path) ? await StorageFolder.GetFolderFromPathAsync(path) : await StorageFile.GetFileFromPathAsync(path));
                }
                catch (Exception ex)
                {
                    log.Debug($"cannot open {path}: {ex.Message}");
                }
            }
            return items;
        }

        /// <summary>
        /// Starts a context-menu operation in the simple window (mainwindow). Returns false when it
        /// did not start: nothing to work on, or the folder picker or option dialog was canceled.
        /// </summary>
        private async Task<bool> RunOperationAsync(OperationParam operation, List<IStorageItem> items)
        {
            List<StorageFile> files = items.OfType<StorageFile>().ToList();
            List<StorageFolder> folders = items.OfType<StorageFolder>().ToList();
            switch (operation)
            {
                case OperationParam.ExtractHere:
                case OperationParam.Extract:
                    if (files.Count == 0)
                    {
                        return false;
                    }
                    // ExtractHere: beside the archives (Explorer gives them from one folder).
                    StorageFolder outputFolder = operation == OperationParam.ExtractHere
                        ? await files[0].GetParentAsync()
                        : await UIUtility.ShowSaveDialogAsync(mainwindow.DispatcherQueue);
                    if (outputFolder == null)
                    {
                        return false;
                    }
                    await SimpleWindow.StartExtractAsync(files, outputFolder);
                    return true;
                case OperationParam.CompressHere:
                case OperationParam.Compress:
                    if (items.Count == 0)
                    {
                        return false;
                    }
                    string name = await UIUtility.SmartNameAsync(files, folders);
                    if (operation == OperationParam.CompressHere)
                    {
                        await SimpleWindow.StartCompressAsync(items, Path.GetDirectoryName(items[0].Path), name, null);
                        return true;
                    }
                    CompressOptionDialogResult options = await UIUtility.NotifyCompressOptionDialog(name, await UIUtility.GetOutputPathList(files, folders));
                    if (!options.IsConfirmed)
                    {
                        return false;
                    }
                    await SimpleWindow.StartCompressAsync(items, options.OutputFolder, options.ArchiveName, options);
                    return true;
                default:
                    return false;
            }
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
