using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using System;
using System.Linq;
using unarchiverOne.Service;
using unarchiverOne.ViewModel;
using unzip.Common;
using unzip.Utility;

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
            }
        }
    }
}
