using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using log4net;
using Microsoft.UI.Xaml;
using Microsoft.Win32;
using unarchiverOne.Utility;
using unzip.Common;

namespace unzip.View
{
    /// <summary>
    /// Lets the user pick the archive extensions this app opens (the recommended ones checked) and
    /// associates the checked ones with it for the current user.
    /// </summary>
    public sealed partial class FileExtsSettingsWindow : Window
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(FileExtsSettingsWindow));

        /// <summary>
        /// The ProgId the associated extensions point at.
        /// </summary>
        private static readonly ProgIdInfo progIdInfo = new ProgIdInfo { Name = ThisPackage.Instance.DisplayName, ProgId = "unarchiverOne.Archive" };

        private const int SHCNE_ASSOCCHANGED = 0x08000000;
        private const uint SHCNF_IDLIST = 0x0000;

        [DllImport("shell32.dll")]
        private static extern void SHChangeNotify(int wEventId, uint uFlags, IntPtr dwItem1, IntPtr dwItem2);

        private readonly List<FileExtensionItem> fileExtensionItems;

        public FileExtsSettingsWindow()
        {
            this.InitializeComponent();
            Title = ResMgr.T("unzip.View.helper.SettingsDialog.AssociationSettingsBtnText");

            // The recommended extensions come first. Only archive lists are offered: UncompressExt_All
            // also names ".exe", ".dll" and other types this app must not take over.
            fileExtensionItems = FileExtensionsUtility.UncompressExt_Default
                .Concat(FileExtensionsUtility.UncompressExt_Rightmenu)
                .Distinct(StringComparer.OrdinalIgnoreCase)
                .Select(ext =>
                {
                    bool recommended = FileExtensionsUtility.UncompressExt_Default.Contains(ext);
                    return new FileExtensionItem
                    {
                        FileExtension = ext,
                        DisplayName = recommended ? string.Format(ResMgr.T("FILEEXT_RECOMMENDED"), ext) : ext,
                        IsRecommend = recommended,
                        IsSelected = recommended
                    };
                })
                .ToList();
            gvFileExts.ItemsSource = fileExtensionItems;

            // Read by CommConfigHelper.IsNeedFileExtDlg.
            CommConfigHelper.IncrementCfgKeyValue("FileExtDlgDisplayTimes");
            CommConfigHelper.SetCfgKeyValue_Force("LastShowFileExtWindow", DateTime.Now.ToString());
        }

        private void BtnSelectAll_Click(object sender, RoutedEventArgs e)
        {
            fileExtensionItems.ForEach(item => item.IsSelected = true);
        }

        private void BtnSelectNone_Click(object sender, RoutedEventArgs e)
        {
            fileExtensionItems.ForEach(item => item.IsSelected = false);
        }

        private void BtnApply_Click(object sender, RoutedEventArgs e)
        {
            try
            {
                Associate(fileExtensionItems.Where(item => item.IsSelected).Select(item => item.FileExtension));
            }
            catch (Exception ex)
            {
                log.Debug("associate file extensions failed, error message:" + ex.Message);
            }
            Close();
        }

        /// <summary>
        /// Writes the ProgId under HKCU\Software\Classes with the open command
        /// "exe" "Open" "%1" (the first argument names the operation) and points each extension at it.
        /// </summary>
        private static void Associate(IEnumerable<string> extensions)
        {
            string exePath = Environment.ProcessPath;
            using (RegistryKey progIdKey = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + progIdInfo.ProgId))
            {
                progIdKey.SetValue(string.Empty, progIdInfo.Name);
                using (RegistryKey iconKey = progIdKey.CreateSubKey("DefaultIcon"))
                {
                    iconKey.SetValue(string.Empty, "\"" + exePath + "\",0");
                }
                using (RegistryKey commandKey = progIdKey.CreateSubKey(@"shell\open\command"))
                {
                    commandKey.SetValue(string.Empty, "\"" + exePath + "\" \"" + OperationParam.Open + "\" \"%1\"");
                }
            }

            foreach (string extension in extensions)
            {
                using (RegistryKey extKey = Registry.CurrentUser.CreateSubKey(@"Software\Classes\" + extension))
                {
                    extKey.SetValue(string.Empty, progIdInfo.ProgId);
                    using (RegistryKey openWithKey = extKey.CreateSubKey("OpenWithProgids"))
                    {
                        openWithKey.SetValue(progIdInfo.ProgId, string.Empty);
                    }
                }
            }

            // Explorer reloads its associations on this notice.
            SHChangeNotify(SHCNE_ASSOCCHANGED, SHCNF_IDLIST, IntPtr.Zero, IntPtr.Zero);
        }
    }
}
