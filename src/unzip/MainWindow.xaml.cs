using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Collections.Generic;
using System.Linq;
using unarchiverOne.Service;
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
                case "Extract":
                    if (contentFrame.CurrentSourcePageType != typeof(UnCompressPage))
                    {
                        contentFrame.Navigate(typeof(UnCompressPage));
                    }
                    break;
                case "About":
                    await new AboutDialog { XamlRoot = Content.XamlRoot }.ShowAsync();
                    break;
            }
        }
    }
}
