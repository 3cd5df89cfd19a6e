/*
 * Runs a 7-Zip compression on a background task and mirrors its progress onto a UI progress model.
 * CompressArchiveAsync loads the library through SevenZipProxy and sets it up with the archive
 * name, format, level and password. It then splits the selected items into files and folders, adds
 * them and starts compression. The proxy reports back through HandleCompressCallback, which keeps
 * the total, the done size, the current file and the output path in fields and queues UI writes on
 * the dispatcher. Cancel only sets a flag, which the proxy sees at its next check-break event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using unzip.ViewModel;
using WinRT;
using Microsoft.UI.Dispatching;
using log4net;
using SevenZipRT;

namespace unzip.Intermediate
{
    class CompressArchiveDelegate
    {
        /// <summary>
        /// Highest percent already queued to the UI; a progress event is queued only when its
        /// percent is above this, so the bar never moves backwards and equal percents are not
        /// queued twice.
        /// </summary>
        ulong progressValue = 0;
        private string zipFileName;
        private string zipFileType;
        private string zipFileLevel;
        private string zipPassword;
        private Dictionary<Guid, ArchiveItem> itemsInArchive;
        private ArchiveProgressInfo progressbarModelView;
        private DispatcherQueue dispatcher;

        /// <summary>
        /// Latest size from OnProgress; together with total it gives the percent, for example done
        /// 50 of total 200 is 25.
        /// </summary>
        private ulong done = 0;
        /// <summary>
        /// Set by Cancel and read by the callback; it is never set back to false.
        /// </summary>
        private bool isCancel = false;
        private ulong total;
        private string srcFileName = null;
        /// <summary>
        /// Null until the OnDone event supplies the path through its SrcFileName.
        /// </summary>
        private string outputFilePath = null;

        private static readonly ILog log = LogManager.GetLogger(typeof(CompressArchiveDelegate));

        public CompressArchiveDelegate(Dictionary<Guid, ArchiveItem> itemsInArchive, ArchiveProgressInfo progressbarModelView,
                                            DispatcherQueue dispatcherQueue, string zipFileName, string zipFileType, string zipFileLevel, string zipPassword)
        {
            this.itemsInArchive = itemsInArchive;
            this.progressbarModelView = progressbarModelView;
            this.CurDispatcherQueue = dispatcherQueue;
            this.zipFileName = zipFileName;
            this.zipFileType = zipFileType;
            this.zipFileLevel = zipFileLevel;
            this.zipPassword = zipPassword;
        }
        public string ZipFileName { get { return zipFileName; } set { zipFileName = value; } }
        public string ZipFileType { get { return zipFileType; } set { zipFileType = value; } }
        public string ZipFileLevel { get { return zipFileLevel; } set { zipFileLevel = value; } }
        public string ZipPassword { get { return zipPassword; } set { zipPassword = value; } }
        public Dictionary<Guid, ArchiveItem> ItemsInArchive { get { return itemsInArchive; } set { itemsInArchive = value; } }
        public ArchiveProgressInfo ProgressbarModelView { get { return progressbarModelView; } set { progressbarModelView = value; } }
        public Microsoft.UI.Dispatching.DispatcherQueue CurDispatcherQueue { get { return dispatcher; } set { dispatcher = value; } }
        public string OutputFilePath { get { return outputFilePath; } }

        public async Task<SevenZipRT.CompressArchiveResult> CompressArchiveAsync()
        {
            return await Task.Run(() => {
                // Stays Failed unless CompressStart is reached and writes its out value.
                SevenZipRT.CompressArchiveResult result = SevenZipRT.CompressArchiveResult.Failed;
                // load 7z lib
                string dllPath = "";
                SevenZipProxy sevenZipProxy = new SevenZipProxy();
                sevenZipProxy.CompressCallback += HandleCompressCallback;
                // The steps run in order and stop at the first that returns false; then no file is
                // added and the result is Failed.
                if (sevenZipProxy.Load7zLib(dllPath) && sevenZipProxy.CompressInit(zipFileName)
                      && sevenZipProxy.CompressSetFormat(zipFileType)
                      && sevenZipProxy.CompressSetLevel(zipFileLevel)
                      && sevenZipProxy.CompressSetPassword(zipPassword))
                {
                    List<CompressInfo> files = new List<CompressInfo>();
                    List<CompressInfo> dirs = new List<CompressInfo>();
                    // Each item goes to exactly one list, chosen by IsDir; only its source path
                    // and in-archive path are copied.
                    foreach (KeyValuePair<Guid, ArchiveItem> pair in itemsInArchive)
                    {
                        if (pair.Value.IsDir)
                        {
                            var zipItem = new CompressInfo
                            {
                                OriginfullPath = pair.Value.OriginfullPath,
                                InArchivePath = pair.Value.InArchivePath
                            };
                            dirs.Add(zipItem);
                        }
                        else
                        {
                            var zipItem = new CompressInfo
                            {
                                OriginfullPath = pair.Value.OriginfullPath,
                                InArchivePath = pair.Value.InArchivePath
                            };
                            files.Add(zipItem);
                        }
                    }
                    CompressInfo[] filesArray = files.ToArray();
                    CompressInfo[] dirsArray = dirs.ToArray();
                    // Files are added before folders, and folders are added only if adding files
                    // succeeded; CompressStart runs only when both succeed, else the result is Failed.
                    if (sevenZipProxy.CompressAddFiles(filesArray))
                    {
                        if (sevenZipProxy.CompressAddDirs(dirsArray))
                        {
                            sevenZipProxy.CompressStart(out result);
                        }
                    }
                }
                return result;
            });
        }

        /// <summary>
        /// The event payload is reused per type: Size is the total on OnStartWithTotal and the done
        /// amount on OnProgress, while SrcFileName is the current file on OnFileDone and the output
        /// path on OnDone.
        /// </summary>
        [System.Runtime.Versioning.SupportedOSPlatform("windows10.0.18362.0")]
        public void HandleCompressCallback(object sender, CompressEventArgs e)
        {
            CompressEventType type = e.EventType;
            switch (type)
            {
                case CompressEventType.OnStart:
                    break;
                case CompressEventType.OnFileDone:
                    srcFileName = e.SrcFileName;
                    UpdateScanPanel();
                    break;
                case CompressEventType.OnDone:
                    {
                        outputFilePath = e.SrcFileName;
                        // After a cancel the bar is not forced to 100, so it keeps the last
                        // percent shown.
                        if (isCancel == false)
                        {
                             UpdateProgressBar();
                        }
                        break;
                    }
                case CompressEventType.OnStartWithTotal:
                    total = e.Size;
                    // The percent is capped at 100 and is 0 when total is 0; for example, done 250
                    // of total 200 gives 125, which is capped to 100.
                    ulong startPercent = (ulong)(total == 0 ? 0d : (100d * done / total <= 100d ? 100d * done / total : 100d));
                    CurDispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Normal, () => {
                        this.progressbarModelView.Progress = (int)startPercent;
                    });
                    break;
                case CompressEventType.OnProgress:
                    done = e.Size;
                    ulong percent = (ulong)(total == 0 ? 0d : (100d * done / total <= 100d ? 100d * done / total : 100d));
                    // Percents equal to or below the last queued one are dropped, which limits
                    // dispatcher traffic.
                    if (percent > this.progressValue)
                    {
                        this.progressValue = percent;
                        // The UI model is only written on the dispatcher thread; the callback runs
                        // on the compression worker, so the write is queued rather than done here,
                        // in the order the events come.
                        CurDispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Normal, () => {
                            this.progressbarModelView.Progress = (int)percent;
                        });
                    }
                    break;
                case CompressEventType.OnCheckBreak:
                    // The flag is pushed onto the proxy that raised the event, cast with As from
                    // sender; only true is ever pushed.
                    if (isCancel == true)
                    {
                        (sender.As<SevenZipProxy>()).IsCancel = isCancel;
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Sets the bar to 100 whatever the last percent was, as progress events may stop short of
        /// the total.
        /// </summary>
        private void UpdateProgressBar()
        {
            CurDispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Normal, () => {
                this.progressbarModelView.Progress = 100;
            });
        }

        /// <summary>
        /// The queued lambda reads srcFileName when it runs on the dispatcher, not when it is
        /// queued, so if a later OnFileDone has overwritten the field, the newer name is shown.
        /// </summary>
        private void UpdateScanPanel()
        {
            CurDispatcherQueue?.TryEnqueue(DispatcherQueuePriority.Normal, () => {
                progressbarModelView.SrcFileName = srcFileName;
            });
        }

        /// <summary>
        /// Nothing stops at once; compression halts only after the proxy raises OnCheckBreak and
        /// the callback passes the flag on.
        /// </summary>
        public void Cancel()
        {
            this.isCancel = true;
        }
    }
}
