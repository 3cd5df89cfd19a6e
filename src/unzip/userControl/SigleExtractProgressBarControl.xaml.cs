using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using Microsoft.UI.Xaml.Media.Imaging;
using System;
using unzip.Common;
using unzip.ViewModel;

namespace unzip.userControl
{
    /// <summary>
    /// Progress of one archive being extracted or compressed: title, archive name, percentage,
    /// the file being written and a cancel button.
    /// </summary>
    public sealed partial class SigleExtractProgressBarControl : UserControl
    {
        /// <summary>
        /// Raised by the cancel button; the sender is the button.
        /// </summary>
        public event RoutedEventHandler OnSigleExtractPbClick;

        public static readonly DependencyProperty progressBarVMProperty =
            DependencyProperty.Register(nameof(progressBarVM), typeof(ArchiveProgressInfo), typeof(SigleExtractProgressBarControl), new PropertyMetadata(null));

        /// <summary>
        /// The archive whose name, progress and current file are shown.
        /// </summary>
        public ArchiveProgressInfo progressBarVM
        {
            get { return (ArchiveProgressInfo)GetValue(progressBarVMProperty); }
            set { SetValue(progressBarVMProperty, value); }
        }

        public string PbTitle
        {
            set { this.TbTitle.Text = value; }
        }

        /// <summary>
        /// Shows ms-appx:///Assets/img/dialog/&lt;value in lower case&gt;.png beside the title.
        /// </summary>
        public DlgImage IconSource
        {
            set { this.ImgIcon.Source = new BitmapImage(new Uri($"ms-appx:///Assets/img/dialog/{value.ToString().ToLowerInvariant()}.png")); }
        }

        public SigleExtractProgressBarControl()
        {
            this.InitializeComponent();
            this.IconSource = DlgImage.Extracting;
            this.BtnCancel.Content = ResMgr.T("ALL_CANCEL");
        }

        private void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            OnSigleExtractPbClick?.Invoke(sender, e);
        }
    }
}
