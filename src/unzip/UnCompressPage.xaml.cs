using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading.Tasks;
using Windows.Storage;
using Microsoft.UI.Xaml.Controls;
using SevenZipRT;
using unzip.DO;
using unzip.Intermediate;
using unzip.Utility;
using PasswordDialogResult = unzip.MyTools.Utils.PasswordDialogResult;

namespace unzip;

public sealed partial class UnCompressPage : Page, INotifyPropertyChanged
{
    private async Task<ArchiveTask> OpenArchiveTask(StorageFile storageFile)
    {
        var archiveFile = storageFile;
        var fileExtension = Path.GetExtension(archiveFile.Path);
        var isSplitType = IsSplitType(archiveFile.Path);
        // If the first volume exists, it is opened in place of the picked file, or an open task
        // for it is reused. Otherwise the picked file is opened as is.
        var filepath = HandleSplitArchivePath(archiveFile.Path);

        if (await FileUtility.FileExistAsync(filepath))
        {
            var processExists = archiveTasks.Find(item => item.ArchivePath == filepath);
            if (processExists != null)
            {
                return processExists;
            }

            archiveFile = await StorageFile.GetFileFromPathAsync(filepath);
        }

        // Telemetry is tagged with the extension of the picked file, not of the resolved volume.
        var currentEvent = new Dictionary<string, string> { { "fileExtension", fileExtension } };
        TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Start", currentEvent);

        var archive = new Archive();
        var openResult = await OpenArchive(archive, archiveFile);
        // Images whose item list has a "[BOOT]" entry ending in ".img" are reopened as UDF. The
        // search stops at the first such entry.
        if (archiveFile.FileType.ToLower() == ".iso")
        {
            archive.GetNumberOfItems(out var number);
            if (number > 0)
            {
                for (uint j = 0; j < number; j++)
                {
                    var path = archive.GetItemPath(j);
                    if (path.StartsWith("[BOOT]") && path.EndsWith(".img"))
                    {
                        archive.DecompressionSetFormat("udf");
                        openResult = await ReOpenArchive(archive, archiveFile);
                        break;
                    }
                }
            }
        }

        // The prompt repeats after each wrong password and ends only on success or when the user
        // dismisses the dialog.
        if (openResult == OpenArchiveResult.NeedPassword)
        {
            PasswordDialogResult passwordInputResult = new PasswordDialogResult();
            var retried = false;
            do
            {
                passwordInputResult.Clear();
                passwordInputResult = await UIUtility.NotifyPassword(archiveFile.Name, retried);
                if (passwordInputResult.IsOK)
                {
                    archive.SetPassword(passwordInputResult.InputText);
                    openResult = await OpenArchiveWithPassword(archive, archiveFile, passwordInputResult.InputText);
                    // From the second prompt on, the dialog is told that an earlier password
                    // failed.
                    retried = true;
                }
                else
                {
                    archive.SetPassword(null);
                    openResult = OpenArchiveResult.Cancel;
                    break;
                }
            } while (openResult != OpenArchiveResult.Success && openResult != OpenArchiveResult.Cancel);

            passwordInputResult = null;
        }

        switch (openResult)
        {
            case OpenArchiveResult.Success:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Success", currentEvent);
                    // ArchivePath holds the resolved first-volume path, which is the key the reuse
                    // lookup above matches on.
                    return new ArchiveTask(archive, storageFile.Path) { ArchivePath = archiveFile.Path, IsArchiveSplitType = isSplitType };
                }
            case OpenArchiveResult.Cancel:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Cancel", currentEvent);
                    return null;
                }
            // Any other result counts as a failure and is shown to the user. Like a cancel, it
            // returns null.
            default:
                {
                    TelemetryHelper.telemetryClient.TrackEvent("ExtractPage.OpenFile.Failed", currentEvent);
                    await UIUtility.NotifyCommFail("UNCOMPRESS_READ_ARCHIVE_FAILED");
                    return null;
                }
        }
    }
}
