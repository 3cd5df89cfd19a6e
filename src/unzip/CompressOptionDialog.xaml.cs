using System;
using System.Collections.Generic;
using Microsoft.UI.Xaml;
using Microsoft.UI.Xaml.Controls;
using unzip.Common;
using unzip.Utility;
using Windows.Storage;

namespace unzip
{
    /// <summary>
    /// Asks for the archive's name, output folder, format, level and password before compressing.
    /// OK and Cancel each raise OnCompressOptionDlgClick once, after CompressOptionDialogResult is
    /// filled; a dialog dismissed otherwise keeps IsConfirmed false.
    /// </summary>
    public sealed partial class CompressOptionDialog : ContentDialog
    {
        public event RoutedEventHandler OnCompressOptionDlgClick;

        public CompressOptionDialogResult CompressOptionDialogResult { get; set; } = new CompressOptionDialogResult();

        /// <param name="defaultName">The suggested archive name, without extension.</param>
        /// <param name="outputPaths">The folders offered for the archive; the first is selected.</param>
        public CompressOptionDialog(string defaultName, List<string> outputPaths)
        {
            this.InitializeComponent();

            Title = ResMgr.T("COMPRESS_OPTION_TITLE");
            PrimaryButtonText = ResMgr.T("unzip.View.helper.CompressFlyout.CompressButtonText");
            CloseButtonText = ResMgr.T("ALL_CANCEL");

            tbArchiveName.Text = defaultName;
            foreach (string path in outputPaths)
            {
                cbOutputFolder.Items.Add(path);
            }
            if (cbOutputFolder.Items.Count > 0)
            {
                cbOutputFolder.SelectedIndex = 0;
            }
        }

        private void ContentDialog_PrimaryButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            // An empty or invalid name keeps the dialog open with the hint shown.
            if (!FileUtility.IsValidFilename(tbArchiveName.Text))
            {
                tbInvalidName.Visibility = Visibility.Visible;
                args.Cancel = true;
                return;
            }

            CompressOptionDialogResult = new CompressOptionDialogResult
            {
                IsConfirmed = true,
                ArchiveName = tbArchiveName.Text,
                OutputFolder = cbOutputFolder.SelectedItem as string,
                Format = cbFormat.SelectedItem as string,
                Level = cbLevel.SelectedItem as string,
                Password = pbPassword.Password
            };
            OnCompressOptionDlgClick?.Invoke(this, new RoutedEventArgs());
        }

        private void ContentDialog_CloseButtonClick(ContentDialog sender, ContentDialogButtonClickEventArgs args)
        {
            CompressOptionDialogResult.IsConfirmed = false;
            OnCompressOptionDlgClick?.Invoke(this, new RoutedEventArgs());
        }

        private void TbArchiveName_TextChanged(object sender, TextChangedEventArgs e)
        {
            tbInvalidName.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Adds the picked folder to the list, once, and selects it.
        /// </summary>
        private async void BtnBrowse_Click(object sender, RoutedEventArgs e)
        {
            StorageFolder folder = await UIUtility.ShowSaveDialogAsync(DispatcherQueue);
            if (folder == null)
            {
                return;
            }
            if (!cbOutputFolder.Items.Contains(folder.Path))
            {
                cbOutputFolder.Items.Add(folder.Path);
            }
            cbOutputFolder.SelectedItem = folder.Path;
        }
    }
}
