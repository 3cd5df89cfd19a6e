/*
 * Hosts a page of developer test controls: buttons that raise app notification dialogs, sample
 * buttons pinned to fixed visual states, language override buttons, a window backdrop switcher,
 * and a routine that edits per-extension OpenWithList data under the current user's Explorer
 * FileExts key. In that routine, reads go through Microsoft.Win32 registry keys, while each write
 * starts a hidden cmd.exe running reg through ShellExecuteEx and blocks until that process exits.
 * For the backdrop, SetBackdrop first disposes any Mica or Acrylic controller and unhooks the
 * window events. TrySetMicaBackdrop or TrySetAcrylicBackdrop then creates a shared
 * SystemBackdropConfiguration, hooks the events again and attaches a new controller.
 * Window_Activated and Window_Closed work on that same shared configuration and controller state,
 * so they depend on SetBackdrop having run first.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.Versioning;
using System.Runtime.InteropServices;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.Win32;
using System.Linq;
using Microsoft.UI;
using System.IO;
using Windows.UI;
using PInvoke;
using WinRT;
using Microsoft.UI.Composition;
using Microsoft.UI.Composition.SystemBackdrops;
using unzip.Utility;

namespace unzip
{
    [TemplateVisualState(Name = "TestNormal", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "TestPointerOver", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "TestPressed", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "TestDisabled", GroupName = "CommonStates")]
    [TemplateVisualState(Name = "TestFocus", GroupName = "CommonStates")]
    [SupportedOSPlatform("windows10.0.18362.0")]
    public sealed partial class TestDialog : Page
    {
        /// <summary>
        /// Bit flags for the SHELLEXECUTEINFO fMask field. The values are not all single bits:
        /// CLASSKEY includes the CLASSNAME bit, INVOKEIDLIST includes the IDLIST bit, and NOASYNC
        /// and FLAG_DDEWAIT share 0x100. Because of this, a flag test must compare against the
        /// whole value.
        /// </summary>
        [Flags]
        public enum ShellExecuteMaskFlags : UInt32
        {
            SEE_MASK_DEFAULT = 0x00000000,
            SEE_MASK_CLASSNAME = 0x00000001,
            SEE_MASK_CLASSKEY = 0x00000003,
            SEE_MASK_IDLIST = 0x00000004,
            SEE_MASK_INVOKEIDLIST = 0x0000000C,
            SEE_MASK_HOTKEY = 0x00000020,
            /// <summary>
            /// This is the only flag the code here sets, and it asks the shell to return the
            /// launched process handle in hProcess.
            /// </summary>
            SEE_MASK_NOCLOSEPROCESS = 0x00000040,
            SEE_MASK_CONNECTNETDRV = 0x00000080,
            SEE_MASK_NOASYNC = 0x00000100,
            SEE_MASK_FLAG_DDEWAIT = 0x00000100,
            SEE_MASK_DOENVSUBST = 0x00000200,
            SEE_MASK_FLAG_NO_UI = 0x00000400,
            SEE_MASK_UNICODE = 0x00004000,
            SEE_MASK_NO_CONSOLE = 0x00008000,
            SEE_MASK_ASYNCOK = 0x00100000,
            SEE_MASK_HMONITOR = 0x00200000,
            SEE_MASK_NOZONECHECKS = 0x00800000,
            SEE_MASK_NOQUERYCLASSSTORE = 0x01000000,
            SEE_MASK_WAITFORINPUTIDLE = 0x02000000,
            SEE_MASK_FLAG_LOG_USAGE = 0x04000000
        }

        /// <summary>
        /// Window show states passed as nShow; several names alias the same number, such as
        /// SW_NORMAL and SW_SHOWNORMAL both being 1.
        /// </summary>
        public enum ShowCommands : int
        {
            SW_HIDE = 0,
            SW_SHOWNORMAL = 1,
            SW_NORMAL = 1,
            SW_SHOWMINIMIZED = 2,
            SW_SHOWMAXIMIZED = 3,
            SW_MAXIMIZE = 3,
            SW_SHOWNOACTIVATE = 4,
            SW_SHOW = 5,
            SW_MINIMIZE = 6,
            SW_SHOWMINNOACTIVE = 7,
            SW_SHOWNA = 8,
            SW_RESTORE = 9,
            SW_SHOWDEFAULT = 10,
            SW_FORCEMINIMIZE = 11,
            SW_MAX = 11
        }

        /// <summary>
        /// Managed mirror of the Win32 SHELLEXECUTEINFO block. Sequential layout keeps the field
        /// order the native call expects. CharSet.Auto marshals the LPTStr strings as UTF-16 on
        /// Windows, which matches the CharSet.Auto import of ShellExecuteEx.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct SHELLEXECUTEINFO
        {
            /// <summary>
            /// Must hold Marshal.SizeOf of this struct before the call, and the native side uses it
            /// to check the structure's size.
            /// </summary>
            public int cbSize;
            public uint fMask;
            public IntPtr hwnd;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpVerb;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpFile;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpParameters;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpDirectory;
            public int nShow;
            public IntPtr hInstApp;
            public IntPtr lpIDList;
            [MarshalAs(UnmanagedType.LPTStr)]
            public string lpClass;
            public IntPtr hkeyClass;
            public uint dwHotKey;
            public IntPtr hIcon;
            /// <summary>
            /// Filled by ShellExecuteEx only when SEE_MASK_NOCLOSEPROCESS is set; the caller then
            /// owns the handle and must close it.
            /// </summary>
            public IntPtr hProcess;
        }

        [DllImport("shell32.dll")]
        static extern IntPtr ShellExecute(IntPtr hwnd, string lpOperation, string lpFile, string lpParameters, string lpDirectory, ShowCommands nShowCmd);

        /// <summary>
        /// Returns true when the shell started the target. The callers here ignore this result and
        /// go straight on to the wait.
        /// </summary>
        [DllImport("shell32.dll", CharSet = CharSet.Auto)]
        static extern bool ShellExecuteEx(ref SHELLEXECUTEINFO lpExecInfo);

        /// <summary>
        /// Blocks until the handle is signalled or the timeout passes; uint.MaxValue is 0xFFFFFFFF,
        /// the INFINITE timeout.
        /// </summary>
        [DllImport("kernel32.dll", SetLastError = true)]
        static extern UInt32 WaitForSingleObject(IntPtr hHandle, UInt32 dwMilliseconds);

        /// <summary>
        /// Binding where every optional out-pointer is an IntPtr, so callers pass IntPtr.Zero to
        /// skip a field; only the last-write FILETIME comes back, as a 64-bit value.
        /// </summary>
        [DllImport("advapi32.dll", SetLastError = true)]
        static extern int RegQueryInfoKey(
          IntPtr handle,
          IntPtr lpClass, IntPtr lpcbClass,
            IntPtr lpReserved,
          IntPtr lpcSubKeys,
          IntPtr lpcbMaxSubKeyLen,
          IntPtr lpcbMaxClassLen,
          IntPtr lpcValues, IntPtr lpcbMaxValueNameLen,
          IntPtr lpcbMaxValueLen,
          IntPtr lpcbSecurityDescriptor, out long lpftLastWriteTime);

        /// <summary>
        /// Window that receives the backdrop and the activation and close handlers. The `as` cast
        /// leaves this null if the app's window is not a MainWindow, and every backdrop method
        /// would then throw.
        /// </summary>
        private MainWindow mainWindow = ((App)Microsoft.UI.Xaml.Application.Current).mainwindow as MainWindow;
        private static log4net.ILog log = log4net.LogManager.GetLogger(typeof(TestDialog));

        public TestDialog()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Awaits the app's rating prompt so the dialog can be tried on demand.
        /// </summary>
        private async void TestButton_Click(object sender, Microsoft.UI.Xaml.RoutedEventArgs e)
        {
            await UIUtility.NotifyRateDialog();
       }
        
        /// <summary>
        /// Forces each sample button into one fixed visual state so that all the custom template
        /// states can be seen side by side. A button name missing from the XAML gives null from
        /// FindName, and GoToState would then fail on it.
        /// </summary>
        private void Page_Loaded(object sender, RoutedEventArgs e)
        {
            VisualStateManager.GoToState(FindName("TestNormalButton") as Button, "TestNormal", true);
            VisualStateManager.GoToState(FindName("TestHoverButton") as Button, "TestPointerOver", true);
            VisualStateManager.GoToState(FindName("TestPressedButton") as Button, "TestPressed", true);
            VisualStateManager.GoToState(FindName("TestDisabledButton") as Button, "TestDisabled", true);
            VisualStateManager.GoToState(FindName("TestFocusButton") as Button, "TestFocus", true);
            VisualStateManager.GoToState(FindName("TestNormalCancelButton") as Button, "TestNormal", true);
            VisualStateManager.GoToState(FindName("TestHoverCancelButton") as Button, "TestPointerOver", true);
            VisualStateManager.GoToState(FindName("TestPressedCancelButton") as Button, "TestPressed", true);
            VisualStateManager.GoToState(FindName("TestDisabledCancelButton") as Button, "TestDisabled", true);
            VisualStateManager.GoToState(FindName("TestFocusCancelButton") as Button, "TestFocus", true);
        }

        /// <summary>
        /// Shows the set-as-default notification from UIUtility; nothing is awaited here.
        /// </summary>
        private async void TestCompressOptionButton_Click(object sender, RoutedEventArgs e)
        {

            UIUtility.NotifySetDefault();
        }

        /// <summary>
        /// Wraps a value in double quotes after removing any quotes inside it, so a value cannot
        /// close the quoting early. For example, a"b becomes "ab", and null becomes "".
        /// </summary>
        private static string QuoteArg(string value)
        {
            return "\"" + (value ?? "").Replace("\"", "") + "\"";
        }

        /// <summary>
        /// Sets a registry value by running `reg add &lt;key&gt; /v &lt;name&gt; /d &lt;value&gt;
        /// /f` in a hidden cmd.exe, and returns only after that process ends.
        /// </summary>
        private void EditRegValueByCmd(string subKey,string name,string value)
        {
            // The whole reg command is wrapped in one extra pair of quotes after /c so cmd keeps
            // the inner quoted arguments together. /f overwrites an existing value without a
            // prompt.
            var cmd = " /c \"" +"reg add "+QuoteArg(subKey)+" /v "+QuoteArg(name)+" /d "+QuoteArg(value)+ " /f \"";

            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            // Sized after construction so the native call sees the right structure size.
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = "cmd.exe";
            info.lpParameters = cmd;
            info.nShow = (int)ShowCommands.SW_HIDE;
            // Without this flag hProcess would stay zero, and the wait and close below would have
            // no process to act on.
            info.fMask = (UInt32)ShellExecuteMaskFlags.SEE_MASK_NOCLOSEPROCESS;
            ShellExecuteEx(ref info);
            // Waits with no timeout, so a reg process that hangs also hangs the calling UI thread.
            WaitForSingleObject(info.hProcess, uint.MaxValue);
            // Releases the process handle that NOCLOSEPROCESS handed to this method.
            Kernel32.CloseHandle(info.hProcess);
        }

        /// <summary>
        /// Builds and runs the same `reg add /v /d /f` command as EditRegValueByCmd, with the same
        /// hidden, blocking launch.
        /// </summary>
        private void AddRegValueByCmd(string subKey, string name, string value)
        {
            var cmd = " /c \"" + "reg add " + QuoteArg(subKey) + " /v " + QuoteArg(name) + " /d " + QuoteArg(value) + " /f \"";

            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = "cmd.exe";
            info.lpParameters = cmd;
            info.nShow = (int)ShowCommands.SW_HIDE;
            info.fMask = (UInt32)ShellExecuteMaskFlags.SEE_MASK_NOCLOSEPROCESS;
            ShellExecuteEx(ref info);
            WaitForSingleObject(info.hProcess, uint.MaxValue);
            Kernel32.CloseHandle(info.hProcess);
        }

        /// <summary>
        /// Creates a registry key, and any missing parent keys, with `reg add &lt;key&gt; /f`,
        /// without setting any value.
        /// </summary>
        private void AddRegSubKeyByCmd(string subKey)
        {
            var cmd = " /c \"" + "reg add " + QuoteArg(subKey)  + " /f \"";

            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = "cmd.exe";
            info.lpParameters = cmd;
            info.nShow = (int)ShowCommands.SW_HIDE;
            info.fMask = (UInt32)ShellExecuteMaskFlags.SEE_MASK_NOCLOSEPROCESS;
            ShellExecuteEx(ref info);
            WaitForSingleObject(info.hProcess, uint.MaxValue);
            Kernel32.CloseHandle(info.hProcess);
        }

        /// <summary>
        /// Removes a key and its whole subtree with `reg delete &lt;key&gt; /f`, again blocking
        /// until reg exits.
        /// </summary>
        private void DeleteRegSubKeyByCmd(string subKey)
        {
            var cmd = " /c \"" + "reg delete " + QuoteArg(subKey) + " /f \"";

            SHELLEXECUTEINFO info = new SHELLEXECUTEINFO();
            info.cbSize = Marshal.SizeOf(info);
            info.lpVerb = "open";
            info.lpFile = "cmd.exe";
            info.lpParameters = cmd;
            info.nShow = (int)ShowCommands.SW_HIDE;
            info.fMask = (UInt32)ShellExecuteMaskFlags.SEE_MASK_NOCLOSEPROCESS;
            ShellExecuteEx(ref info);
            WaitForSingleObject(info.hProcess, uint.MaxValue);
            Kernel32.CloseHandle(info.hProcess);
        }

        /// <summary>
        /// For each path with a supported archive extension, puts the identifier in appModuleUserId
        /// into that extension's OpenWithList and moves its letter to the front of MRUList.
        /// Extensions with no FileExts key are skipped. Any exception stops the loop and is only
        /// logged.
        /// </summary>
        private void testReg(string[] args)
        {
            try
            {
                log.Debug("testReg...") ;
                var appModuleUserId = "38184IxmeLix.unzip-openRARZIP7ZGzipBZforfree_vwv5vk6p12k08!App";
                string mruListName = "MRUList";
                // Full path in reg.exe syntax; the Registry API calls below use the same path
                // without the HKCU prefix.
                var prefixRegSubKey = "HKCU\\SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\";
                foreach (var path in args)
                {
                    // GetExtension keeps the leading dot, such as ".zip", and that form is used
                    // both for the format check and as the FileExts subkey name.
                    var ext = Path.GetExtension(path);
                    if(unzip.Common.FormatHelper.IsUncompressSupportFormat(ext))
                    {
                        RegistryKey reKeyOpenWithList;
                        // The using declaration disposes this key at the end of the else/if block,
                        // so each loop pass opens and releases its own key.
                        var FileExtsPath = "SOFTWARE\\Microsoft\\Windows\\CurrentVersion\\Explorer\\FileExts\\" + ext;
                        using RegistryKey regKeyFileExt = Registry.CurrentUser.OpenSubKey(FileExtsPath, true);
                        log.Debug("open registryKey done ,ext:" +ext);
                        if (regKeyFileExt == null)
                        {
                            log.Debug("cannot find subkeey in reg,skip this ext:" + ext);
                        }
                        else
                        {
                            // Opened writable, but every change below goes through reg.exe; values
                            // read from this handle come from the key as it stood when it was
                            // opened.
                            reKeyOpenWithList = regKeyFileExt.OpenSubKey("OpenWithList", true);
                            log.Debug("open OpenWithList keey done ,ext:" + ext);
                            // With no OpenWithList, the key is created with the app under letter
                            // "a", and MRUList is set to "a".
                            if (reKeyOpenWithList == null)
                            {
                                var regFullEntry = prefixRegSubKey + ext + "\\OpenWithList";
                                AddRegSubKeyByCmd(regFullEntry);
                                AddRegValueByCmd(regFullEntry, "a", appModuleUserId);
                                AddRegValueByCmd(regFullEntry, mruListName, "a");
                            }
                            else
                            {
                                // Looks for a value name whose data equals the app identifier; the
                                // first match, such as "c", is the letter already assigned to the
                                // app.
                                var curIndex = reKeyOpenWithList.GetValueNames().Where(item =>
                                    reKeyOpenWithList.GetValue(item).ToString() == appModuleUserId
                                ).FirstOrDefault();
                                if (string.IsNullOrEmpty(curIndex))
                                {
                                    log.Debug("before add app index, ext:" + ext);
                                    // MRUList is left out so that only the letter-named entries
                                    // are counted as taken.
                                    var keysExceptMruList = reKeyOpenWithList.GetValueNames().Where(item => item != mruListName).ToList();
                                    char i = 'a';
                                    // Walks up from 'a' to the first letter not in use; for
                                    // example, with entries a and b taken, i stops at 'c'.
                                    for (; keysExceptMruList.Contains(i.ToString()); i++) ;
                                    // If a through z are all taken, i has stepped past 'z' to '{',
                                    // so no letter is added and curIndex stays empty.
                                    if (i >= 'a' && i <= 'z')
                                    {
                                        curIndex = i.ToString();
                                        var regFullEntry = prefixRegSubKey + ext + "\\OpenWithList";
                                        AddRegValueByCmd(regFullEntry, curIndex, appModuleUserId);
                                        log.Debug("add app index done, ext:" + ext);
                                    }
                                }
                                // Reached with no letter either when every letter is taken or when
                                // no entry was found or added. The key is closed before continue,
                                // because the close at the end of this branch is skipped.
                                if (string.IsNullOrEmpty(curIndex))
                                {
                                    log.Debug("cannot get unarchiverIndex,skip this ext:" + ext);
                                    reKeyOpenWithList.Close();
                                    continue;
                                }
                                // Read from the handle opened earlier, so a MRUList written
                                // through reg during this same pass is not seen here.
                                var mruList = reKeyOpenWithList.GetValue(mruListName);
                                log.Debug("reKeyOpenWithList GetValue done ,ext:" + ext);
                                // With no MRUList value yet, the list is started with just the
                                // app's letter.
                                if (mruList == null)
                                {
                                    var regFullEntry = prefixRegSubKey + ext + "\\OpenWithList";
                                    AddRegValueByCmd(regFullEntry, mruListName, curIndex);
                                }
                                else
                                {
                                    log.Debug("before edit mruList, ext:" + ext);
                                    var newMruList = "";
                                    // Takes out every occurrence of the letter and then puts it
                                    // first; for example, "bca" with curIndex "a" becomes "bc" and
                                    // then "abc".
                                    newMruList = mruList.ToString().Replace(curIndex, "");
                                    newMruList = newMruList.Insert(0, curIndex);
                                    var regFullEntry = prefixRegSubKey + ext + "\\OpenWithList";
                                    EditRegValueByCmd(regFullEntry, mruListName, newMruList);
                                    log.Debug("edit mruList done, ext:" + ext);
                                }
                            }
                            // Closes the OpenWithList key on the paths that did not already
                            // continue; the null-conditional covers the branch where the key was
                            // never found.
                            reKeyOpenWithList?.Close();
                        }
                       
                    }
                }
                
            }
            catch (Exception e)
            {
                // Only the message is logged, and the error is not raised again, so a failure on
                // one extension stops processing of every path after it.
                log.Debug("set default app failed,error message:"+e.Message) ;
            }
        }

        /// <summary>
        /// Sets the app-wide language override. The language buttons below do the same, each with a
        /// different culture name.
        /// </summary>
        private void zhCNBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "zh-CN";
        }

        private void enUSBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "en-US";
        }

        private void deDEBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "de-DE";
        }

        private void frFRBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "fr-FR";
        }

        private void itITBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "it-IT";
        }

        private void koKOBtn_Click(object sender, RoutedEventArgs e)
        {
            //kr
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "ko-KR";
        }

        private void nlNLBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "nl-NL";
        }

        private void esESBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "es-ES";
        }

        private void zhTWBtn_Click(object sender, RoutedEventArgs e)
        {
            Microsoft.Windows.Globalization.ApplicationLanguages.PrimaryLanguageOverride = "zh-TW";
        }

        /// <summary>
        /// Cycles through the backdrops in the order Mica, Acrylic, default color and back to Mica.
        /// An unknown current value starts the cycle again at Mica.
        /// </summary>
        private void btnChangeBackdrop_Click(object sender, RoutedEventArgs e)
        {
            switch (m_currentBackdrop)
            {
                case MainWindow.BackdropType.Mica:
                {
                    SetBackdrop(MainWindow.BackdropType.DesktopAcrylic);
                    break;
                }

                case MainWindow.BackdropType.DesktopAcrylic:
                {
                    SetBackdrop(MainWindow.BackdropType.DefaultColor);
                    break;
                }

                default:
                case MainWindow.BackdropType.DefaultColor:
                {
                    SetBackdrop(MainWindow.BackdropType.Mica);
                    break;
                }
            }
        }

        /// <summary>
        /// Tears down the current backdrop and then tries the requested type. A Mica request falls
        /// back to Acrylic, and either falls back to the default color. The status text lists each
        /// fallback that was taken.
        /// </summary>
        public void SetBackdrop(MainWindow.BackdropType type)
        {
            // Reset to default color. If the requested type is supported, we'll update to that.
            m_currentBackdrop = MainWindow.BackdropType.DefaultColor;
            tbCurrentBackdrop.Text = "None (default theme color)";
            tbChangeStatus.Text = "";

            // If we had an existing controller, we have to close it down.
            if (m_micaController != null)
            {
                m_micaController.Dispose();
                m_micaController = null;
            }
            if (m_acrylicController != null)
            {
                m_acrylicController.Dispose();
                m_acrylicController = null;
            }
            // Both handlers are removed before a Try method adds them again, so repeated switches
            // never attach them more than once. Removing a handler that was never added has no
            // effect.
            mainWindow.Activated -= this.Window_Activated;
            mainWindow.Closed -= this.Window_Closed;
            m_configurationSource = null;

            // On an unsupported system the type is changed to DesktopAcrylic, so the next if block
            // carries out the fallback.
            if (type == MainWindow.BackdropType.Mica)
            {
                if (TrySetMicaBackdrop())
                {
                    tbCurrentBackdrop.Text = "Mica";
                    m_currentBackdrop = type;
                }
                else
                {
                    // Mica isn't supported. Try Acrylic.
                    type = MainWindow.BackdropType.DesktopAcrylic;
                    tbChangeStatus.Text += "  Mica isn't supported. Trying Acrylic.";
                }
            }

            // Handles both a direct Acrylic request and the fallback from Mica; m_currentBackdrop
            // stays DefaultColor if this attempt also fails.
            if (type == MainWindow.BackdropType.DesktopAcrylic)
            {
                if (TrySetAcrylicBackdrop())
                {
                    tbCurrentBackdrop.Text = "Acrylic";
                    m_currentBackdrop = type;
                }
                else
                {
                    // Acrylic also isn't supported, so we stay on the default color.
                    tbChangeStatus.Text += "  Acrylic isn't supported. Switching to default color.";
                }
            }
        }

        /// <summary>
        /// Returns false without changing any state when Mica is unsupported. Otherwise it builds
        /// the configuration, hooks the window events and attaches a new MicaController to
        /// mainWindow.
        /// </summary>
        bool TrySetMicaBackdrop()
        {
            if (MicaController.IsSupported())
            {
                // A fresh configuration is shared with Window_Activated, which updates it as the
                // window gains or loses focus.
                m_configurationSource = new SystemBackdropConfiguration();
                mainWindow.Activated += this.Window_Activated;
                mainWindow.Closed += this.Window_Closed;

                // Initial configuration state.
                m_configurationSource.IsInputActive = true;
                // Copies the page content's current theme into the backdrop configuration. A later
                // theme change is not picked up here, because no theme handler is hooked.
                switch (((FrameworkElement)Content).ActualTheme)
                {
                    case ElementTheme.Dark: m_configurationSource.Theme = SystemBackdropTheme.Dark; break;
                    case ElementTheme.Light: m_configurationSource.Theme = SystemBackdropTheme.Light; break;
                    case ElementTheme.Default: m_configurationSource.Theme = SystemBackdropTheme.Default; break;
                }

                // Replaces the reference that SetBackdrop cleared and disposed, so no older
                // controller stays attached.
                m_micaController = new MicaController();

                // Enable the system backdrop.
                // Note: Be sure to have "using WinRT;" to support the Window.As<...>() call.
                m_micaController.AddSystemBackdropTarget(mainWindow.As<ICompositionSupportsSystemBackdrop>());
                m_micaController.SetSystemBackdropConfiguration(m_configurationSource);
                return true; // succeeded
            }

            return false; // Mica is not supported on this system
        }

        /// <summary>
        /// Same steps as TrySetMicaBackdrop, but with a DesktopAcrylicController stored in
        /// m_acrylicController.
        /// </summary>
        bool TrySetAcrylicBackdrop()
        {
            if (DesktopAcrylicController.IsSupported())
            {
                m_configurationSource = new SystemBackdropConfiguration();
                mainWindow.Activated += this.Window_Activated;
                mainWindow.Closed += this.Window_Closed;

                // Initial configuration state.
                m_configurationSource.IsInputActive = true;
                switch (((FrameworkElement)Content).ActualTheme)
                {
                    case ElementTheme.Dark: m_configurationSource.Theme = SystemBackdropTheme.Dark; break;
                    case ElementTheme.Light: m_configurationSource.Theme = SystemBackdropTheme.Light; break;
                    case ElementTheme.Default: m_configurationSource.Theme = SystemBackdropTheme.Default; break;
                }

                m_acrylicController = new DesktopAcrylicController();

                // Enable the system backdrop.
                // Note: Be sure to have "using WinRT;" to support the Window.As<...>() call.
                m_acrylicController.AddSystemBackdropTarget(mainWindow.As<ICompositionSupportsSystemBackdrop>());
                m_acrylicController.SetSystemBackdropConfiguration(m_configurationSource);
                return true; // succeeded
            }

            return false; // Acrylic is not supported on this system
        }

        /// <summary>
        /// Keeps the backdrop in its active look while the window is activated by code or by
        /// pointer, and in its inactive look once the window is deactivated.
        /// </summary>
        private void Window_Activated(object sender, WindowActivatedEventArgs args)
        {
            m_configurationSource.IsInputActive = args.WindowActivationState != WindowActivationState.Deactivated;
        }

        /// <summary>
        /// Disposes any controller so nothing keeps drawing into the closed window, and clears the
        /// shared configuration.
        /// </summary>
        private void Window_Closed(object sender, WindowEventArgs args)
        {
            // Make sure any Mica/Acrylic controller is disposed so it doesn't try to
            // use this closed window.
            if (m_micaController != null)
            {
                m_micaController.Dispose();
                m_micaController = null;
            }
            if (m_acrylicController != null)
            {
                m_acrylicController.Dispose();
                m_acrylicController = null;
            }
            // Only Activated is removed here; Closed stays hooked until SetBackdrop unhooks it.
            mainWindow.Activated -= Window_Activated;
            m_configurationSource = null;
        }

        /// <summary>
        /// Set only by SetBackdrop; its starting enum value decides where the first button click
        /// enters the cycle.
        /// </summary>
        private MainWindow.BackdropType m_currentBackdrop;
        private MicaController m_micaController;
        private DesktopAcrylicController m_acrylicController;
        /// <summary>
        /// Non-null only while a backdrop controller is active, as set by the Try methods and
        /// cleared by SetBackdrop and Window_Closed.
        /// </summary>
        private SystemBackdropConfiguration m_configurationSource;
   
    }
}
