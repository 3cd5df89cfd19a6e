/*
 * Wraps an inner button, passing text set on Content to it and re-raising its clicks as this
 * control's Click event.
 */
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Controls.Primitives;
using Microsoft.UI.Xaml.Data;
using Microsoft.UI.Xaml.Documents;
using Microsoft.UI.Xaml.Media;

namespace unzip.userControl {
    public sealed partial class UserControlPrimaryButton : UserControl {
        public event RoutedEventHandler Click;

        public string Content {
            // Write-only, with no getter, so the text can be set but not read back.
            set { this.btn.Content = value; }
        }

        public UserControlPrimaryButton() {
            this.InitializeComponent();
        }

        private void BtnClick(object sender, RoutedEventArgs e) {
            // Handlers receive the inner button as sender, not this control.
            this.Click?.Invoke(sender, e);
        }
    }
}
