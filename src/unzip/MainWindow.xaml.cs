using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using unarchiverOne.Service;
using unarchiverOne.View.helper;
using unarchiverOne.ViewModel;
using unzip.Common;
using unzip.Model;
using unzip.Service;
using unzip.Utility;
using Windows.ApplicationModel.DataTransfer;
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
            navCompress.Content = ResMgr.T("unzip.View.helper.CompressFlyout.CompressButtonText");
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
                case "Compress":
                    if (contentFrame.CurrentSourcePageType != typeof(CompressPage))
                    {
                        contentFrame.Navigate(typeof(CompressPage));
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
            if ((args.InvokedItemContainer as NavigationViewItem)?.SelectsOnInvoked == true)
            {
                UpdateToolBoxIcon(tag == "Toolbox");
            }
        }

        private void NavigationView_DragEnter(object sender, DragEventArgs e)
        {
            e.AcceptedOperation = e.DataView.Contains(StandardDataFormats.StorageItems) ? DataPackageOperation.Copy : DataPackageOperation.None;
        }

        /// <summary>
        /// Shows the dropped items on the extract page when every one is an archive the app reads,
        /// otherwise on the compress page, and selects that page's navigation item.
        /// </summary>
        private async void NavigationView_Drop(object sender, DragEventArgs e)
        {
            var storages = await DragDropHelper.ProcessCompressDrop(e);
            if (storages == null || storages.Count == 0)
            {
                return;
            }
            InitDropResult result = InitDrop(storages);
            if (result.PageType == PageEnum.UncompressPage)
            {
                contentFrame.Navigate(typeof(UnCompressPage), new NavigateExtractArgsForDrop(result.Storages.OfType<IStorageFile>().ToList(), contentFrame));
                SelectNavigationItem("Extract");
            }
            else
            {
                contentFrame.Navigate(typeof(CompressPage), new NavigateArgsForDrop(result.Storages, this));
                SelectNavigationItem("Compress");
            }
        }

        private static InitDropResult InitDrop(IReadOnlyList<IStorageItem> storages)
        {
            bool allArchives = storages.All(item => item is IStorageFile && FormatHelper.IsUncompressSupportFormat(Path.GetExtension(item.Path)));
            return new InitDropResult
            {
                Storages = storages,
                PageType = allArchives ? PageEnum.UncompressPage : PageEnum.CompressPage
            };
        }
    }
}
