using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.Linq;
using unarchiverOne.Service;
using unarchiverOne.View.helper;
using unarchiverOne.ViewModel;
using unzip.Common;
using unzip.Utility;
using Windows.Storage;

namespace unzip
{
    public sealed partial class MainWindow : Window, IMainNavigationService
    {
        public enum BackdropType
        {
            Mica,
            DesktopAcrylic,
            DefaultColor
        }

        public MainWindowViewModel ViewModel { get; } = new MainWindowViewModel();

        public MainWindow()
        {
            this.InitializeComponent();
            Title = ThisPackage.Instance.DisplayName;
            navAbout.Content = ResMgr.T("ABOUT_TITLE");
            navFeedback.Content = ResMgr.T("FEEDBACK_TITLE");
            navSettings.Content = ResMgr.T("unzip.View.helper.SettingsDialog.Title");
            navToolbox.Content = ResMgr.T("TOOLBOX_TITLE");
            ViewModel.PropertyChanged += (sender, e) => toolboxIcon.Source = new SvgImageSource(new Uri(ViewModel.ToolBoxIconUri));
            UpdateToolBoxIcon(false);
#if DEBUG
            navigationView.FooterMenuItems.Add(new NavigationViewItem { Content = "Test", Tag = "Test", Icon = new SymbolIcon(Symbol.Repair) });
#endif
            navExtract.Content = ResMgr.T("NAV_EXTRACT");
            SelectNavigationItem("Extract");
            contentFrame.Navigate(typeof(UnCompressPage));
        }

        /// <summary>
        /// Shows the extract page with these archives added to it.
        /// </summary>
        public void OpenArchives(List<StorageFile> files)
        {
            SelectNavigationItem("Extract");
            contentFrame.Navigate(typeof(UnCompressPage), files);
        }

        /// <summary>
        /// The toolbox icon is the red one until the toolbox is first opened, then the normal or
        /// the selected one.
        /// </summary>
        private void UpdateToolBoxIcon(bool selected)
        {
            string image = CommConfigHelper.GetCfgKeyValue(CommonDef.ToolBoxFirstTime, true) ? ResourceConstant.ImgToolBoxRed
                : selected ? ResourceConstant.ImgToolBoxSel : ResourceConstant.ImgToolBoxNormal;
            ViewModel.ToolBoxIconUri = ResourceConstant.ImgUri(image);
        }

        /// <summary>
        /// Selects the navigation item whose Tag is name.
        /// </summary>
        public void SelectNavigationItem(string name)
        {
            navigationView.SelectedItem = navigationView.MenuItems.Concat(navigationView.FooterMenuItems)
                .OfType<NavigationViewItem>().FirstOrDefault(item => (string)item.Tag == name);
        }

        private async void NavigationView_ItemInvoked(NavigationView sender, NavigationViewItemInvokedEventArgs args)
        {
            string tag = (string)args.InvokedItemContainer?.Tag;
            switch (tag)
            {
                case "Extract":
                    if (contentFrame.CurrentSourcePageType != typeof(UnCompressPage))
                    {
                        contentFrame.Navigate(typeof(UnCompressPage));
                    }
                    break;
                case "Toolbox":
                    CommConfigHelper.SetCfgKeyValue_Force(CommonDef.ToolBoxFirstTime, false);
                    contentFrame.Navigate(typeof(ToolBoxPage));
                    break;
                case "Test":
                    contentFrame.Navigate(typeof(TestDialog));
                    break;
                case "Feedback":
                    await UIUtility.NotifyFeedbackDialog();
                    break;
                case "Settings":
                    await UIUtility.NotifySettingsDialog();
                    break;
                case "About":
                    await UIUtility.NotifyAboutDialog();
                    break;
            }
            UpdateToolBoxIcon(tag == "Toolbox");
        }
    }
}
