using Microsoft.UI.Xaml;
using System.Collections.ObjectModel;
using System.Linq;
using unzip.Common;
using unzip.Intermediate;

namespace unzip.ViewModel
{
    /// <summary>
    /// The archives being extracted, one ArchiveProgressInfo each; UIUtility keeps one instance and
    /// every progress dialog and page binds to it. Use it from the UI thread only.
    /// </summary>
    public class ProgressInfoViewModel : BindableBase
    {
        public ObservableCollection<ArchiveProgressInfo> ProgressInfos { get; } = new ObservableCollection<ArchiveProgressInfo>();

        private ArchiveProgressInfo FindByArchive(Archive archive)
        {
            return ProgressInfos.FirstOrDefault(info => info.Archive == archive);
        }

        public void UpdateProgress(Archive archive, int progress)
        {
            var info = FindByArchive(archive);
            if (info != null)
            {
                info.Progress = progress;
            }
        }

        public void UpdateFileName(Archive archive, string fileName)
        {
            var info = FindByArchive(archive);
            if (info != null)
            {
                info.SrcFileName = fileName;
            }
        }

        public void UpdateErrorState(Archive archive, bool showErrorIcon)
        {
            var info = FindByArchive(archive);
            if (info != null)
            {
                info.ShowErrorIcon = showErrorIcon;
            }
        }

        /// <summary>
        /// Tells bindings of ProgressInfos to read the list again.
        /// </summary>
        public void UpdateProgressBarList()
        {
            OnPropertyChanged(nameof(ProgressInfos));
        }

        public void AddProgressInfo(ArchiveProgressInfo progressInfo)
        {
            ProgressInfos.Add(progressInfo);
        }

        public void DeleteProgressInfoByArchive(Archive archive)
        {
            foreach (var info in ProgressInfos.Where(info => info.Archive == archive).ToList())
            {
                ProgressInfos.Remove(info);
            }
        }

        public void ClearProgressInfo()
        {
            ProgressInfos.Clear();
        }

        /// <summary>
        /// Cancels every archive in the list.
        /// </summary>
        public void BtnCancel_Click(object sender, RoutedEventArgs e)
        {
            foreach (var info in ProgressInfos)
            {
                info.Archive?.Cancel();
            }
        }

        /// <summary>
        /// Cancels the archive of one row: sender is the row's element (e.g. its cancel icon
        /// button), whose DataContext is that row's ArchiveProgressInfo.
        /// </summary>
        public void cancelIcon_Click(object sender, RoutedEventArgs e)
        {
            var info = (sender as FrameworkElement)?.DataContext as ArchiveProgressInfo;
            info?.Archive?.Cancel();
        }
    }
}
