using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using unarchiverOne.Service;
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
            navCompress.Content = ResMgr.T("unzip.View.helper.CompressFlyout.CompressButtonText");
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
            switch ((string)args.InvokedItemContainer?.Tag)
            {
                case "About":
                    await new AboutDialog { XamlRoot = Content.XamlRoot }.ShowAsync();
                    break;
                case "Compress":
                    contentFrame.Navigate(typeof(CompressPage));
                    break;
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
