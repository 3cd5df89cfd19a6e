/*
 * Wraps a SevenZipProxy so callers can open an archive, read per-item metadata, extract all or
 * selected items, and follow progress. Opening runs library load, init on the path and open in
 * that order; the metadata getters and extraction calls all go through the same proxy. Progress
 * reaches this class through HandleDecompressCallback, which keeps the running total and done
 * counts in fields, pushes percentages and file names to UIUtility, and counts extracted files by
 * extension. Cancel only sets a local flag, and the proxy sees it at the next OnCheckBreak
 * callback.
 */
using log4net;
using SevenZipRT;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using unzip.Utility;
using WinRT;

namespace unzip.Intermediate
{
    public partial class Archive
    {
        /// <summary>
        /// Per-extension count of finished files, filled by the OnFileDone callback and never
        /// cleared here, so it keeps growing across extractions on the same instance.
        /// </summary>
        public Dictionary<string, uint> fileExtensionCount;
        public StartExtractDelegate archiveDelegate;
        private SevenZipRT.SevenZipProxy sevenZipProxy;

        public Archive()
        {
            fileExtensionCount = new Dictionary<string, uint>();

            // One proxy serves the whole object, so open, metadata and extract calls all work on
            // whatever archive was last initialised on it.
            sevenZipProxy = new SevenZipProxy();

            // Subscribed once for the object's lifetime; all progress, file-done, cancel-check and
            // done events arrive through this handler.
            sevenZipProxy.DecompressCallback += HandleDecompressCallback;
        }
        #region reflection func fields
        /// <summary>
        /// Opens again with a null password on the already initialised proxy, without loading or
        /// initialising first, and maps a true result to Success.
        /// </summary>
        private SevenZipRT.OpenArchiveResult ReOpen()
        {
            bool result = false;
            SevenZipRT.OpenArchiveResult openArchiveResult = SevenZipRT.OpenArchiveResult.Success;
            string password = null;
            result = sevenZipProxy.DecompressOpen(password, out openArchiveResult);
            if (result)
                return SevenZipRT.OpenArchiveResult.Success;
            return openArchiveResult;
        }
        #endregion
        /// <summary>
        /// Bytes done and total bytes from the proxy's callbacks; the ratio of the two gives the
        /// progress percentage.
        /// </summary>
        private ulong done;
        /// <summary>
        /// Set by Cancel and copied onto the proxy only during an OnCheckBreak callback.
        /// </summary>
        private bool isCancel;
        private UInt64 total;
        private String srcFileName;
        private String archiverPsd;
        /// <summary>
        /// Latches on the first nonzero progress so OnStartExtract fires once; nothing in this
        /// class clears it.
        /// </summary>
        public bool startExtract;

        public event StartExtractDelegate OnStartExtract;
        public String ArchiverPsd
        {
            get { return this.archiverPsd; }
            // Goes through SetPassword so the stored field and the proxy's password stay in step.
            set
            {
                SetPassword(value);
            }
        }

        public String OutputFilePath
        {
            get { return this.srcFileName; }
        }

        /// <summary>
        /// Set from the SrcFileName of the OnDone callback.
        /// </summary>
        public String OutputFolderPath;

        /// <summary>
        /// Loads the library, initialises it on the path and opens with no password, in that order;
        /// each step runs only if the previous one succeeded. If the load or init fails before
        /// open, OpenArchiveFailed is returned.
        /// </summary>
        public async Task<SevenZipRT.OpenArchiveResult> OpenAsync(string path)
        {
            return await Task.Run(() =>
            {
                var result = false;
                SevenZipRT.OpenArchiveResult openArchiveResult = SevenZipRT.OpenArchiveResult.OpenArchiveFailed;
                string key = "";
                result = sevenZipProxy.Load7zLib(key);
                if (result)
                {
                    result = sevenZipProxy.DecompressInit(path);
                    if (result)
                    {
                        string password = null;
                        result = sevenZipProxy.DecompressOpen(password, out openArchiveResult);

                    }
                }

                // A true result means Success whatever the out value holds; otherwise the out
                // value, or the initial OpenArchiveFailed if open never ran, is returned.
                if (result)
                    return SevenZipRT.OpenArchiveResult.Success;
                return openArchiveResult;
            });
        }

        /// <summary>
        /// Calls only DecompressOpen with a null password, so it relies on an earlier OpenAsync
        /// having loaded and initialised the proxy.
        /// </summary>
        public async Task<SevenZipRT.OpenArchiveResult> ReOpenAsync(string path)
        {
            return await Task.Run(() =>
            {
                var result = false;
                string password = null;
                SevenZipRT.OpenArchiveResult openArchiveResult = SevenZipRT.OpenArchiveResult.Success;
                result = sevenZipProxy.DecompressOpen(password, out openArchiveResult);
                if (result)
                    return SevenZipRT.OpenArchiveResult.Success;
                return openArchiveResult;
            });
        }

        public async Task<SevenZipRT.OpenArchiveResult> OpenWithPasswordAsync(string path, string password)
        {
            return await Task.Run(() =>
            {
                var result = false;
                SevenZipRT.OpenArchiveResult openArchiveResult = SevenZipRT.OpenArchiveResult.Success;
                // The password goes straight to the proxy and is not stored in archiverPsd.
                result = sevenZipProxy.DecompressOpen(password, out openArchiveResult);
                if (result)
                    return SevenZipRT.OpenArchiveResult.Success;
                return openArchiveResult;
            });
        }

        public async Task<SevenZipRT.ExtractArchiveResult> ExtractAsync(UInt32[] items, string outputFolderPath, CustomConfigInfo info)
        {
            return await Task.Run(
                () =>
                {
                    var result = false;
                    SevenZipRT.ExtractArchiveResult eResult = SevenZipRT.ExtractArchiveResult.Success;
                    result = sevenZipProxy.DecompressExtractArchive(outputFolderPath, info, out eResult);
                    if (result)
                        return SevenZipRT.ExtractArchiveResult.Success;
                    return eResult;
                }
                );
        }

        public async Task<SevenZipRT.ExtractArchiveResult> ExtractFilesFromArchiveAsync(UInt32[] items,
            String parentFolderName,
           Windows.Storage.StorageFolder outputFolder, CustomConfigInfo info)
        {
            // The folder path is read on the calling thread before the work moves to the thread
            // pool.
            var outputFolderPath = outputFolder.Path;

            return await Task.Run(() =>
            {
                var result = false;
                SevenZipRT.ExtractArchiveResult eResult = SevenZipRT.ExtractArchiveResult.None;

                // Null or empty selection extracts the whole archive; otherwise only the given
                // item indices are extracted, with their count passed alongside.
                if (items == null || items.Length == 0)
                {
                    result = sevenZipProxy.DecompressExtractArchive(outputFolderPath, info, out eResult);
                }
                else
                {
                    result = sevenZipProxy.DecompressExtractFilesFromArchive(items,
                            (uint)items.Length,
                           outputFolderPath, parentFolderName,
                           info, out eResult);
                }
                if (result)
                    return SevenZipRT.ExtractArchiveResult.Success;

                return eResult;
            });
        }

        public bool GetNumberOfItems(out UInt32 numItems)
        {
            return sevenZipProxy.DecompressGetNumberOfItems(out numItems);
        }

        public bool GetNumberOfProperties(out UInt32 numItems)
        {
            return sevenZipProxy.DecompressGetNumberOfProperties(out numItems);
        }

        public string GetItemPath(UInt32 indexInPackage)
        {
            string path;
            // The proxy's bool result is dropped, so the returned string is whatever the out
            // parameter was given.
            sevenZipProxy.DecompressGetItemPath(indexInPackage, out path);
            return path;
        }

        public bool IsArchiveItemFolder(UInt32 index)
        {
            return sevenZipProxy.DecompressIsArchiveItemFolder(index);
        }

        public ulong GetSize(UInt32 index)
        {
            ulong result;
            sevenZipProxy.DecompressGetSize(index, out result);
            return result;
        }

        public ulong GetPackSize(UInt32 index)
        {
            ulong result;
            sevenZipProxy.DecompressGetPackSize(index, out result);
            return result;
        }

        public UInt32 GetCrc(UInt32 index)
        {
            ulong result;
            sevenZipProxy.DecompressGetCrc(index, out result);
            // Convert.ToUInt32 throws OverflowException if the proxy reports a value above
            // UInt32.MaxValue.
            return Convert.ToUInt32(result);
        }

        public bool HasPathProp(out Boolean isHas)
        {
            return sevenZipProxy.DecompressHavePathProp(out isHas);
        }

        public string GetModifyTime(UInt32 indexInPackage)
        {

            string time;
            sevenZipProxy.DecompressGetModifyTime(indexInPackage, out time);
            return time;
        }

        public void SetPassword(string psd)
        {
            this.archiverPsd = psd;
            sevenZipProxy.DecompressSetPassword(this.archiverPsd);
        }

        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(Archive));

        public delegate void StartExtractDelegate();


        /// <summary>
        /// bind delegate
        /// </summary>
        public void BindDelegate()
        {
            // Removing before adding keeps repeated calls from stacking handlers; removing a null
            // delegate does nothing.
            OnStartExtract -= archiveDelegate;
            archiveDelegate = new StartExtractDelegate(ArchiveDelegate);
            OnStartExtract += archiveDelegate;
        }

        /// <summary>
        /// unbind delegate
        /// </summary>
        public void UnBindDelegate()
        {
            // Guards so a second call, or a call before binding, leaves the event untouched.
            if (archiveDelegate != null)
            {
                OnStartExtract -= archiveDelegate;
                archiveDelegate = null;
            }

        }

        /// <summary>
        /// archive delegate
        /// </summary>
        public void ArchiveDelegate()
        {
            // Runs when OnStartExtract fires, which happens once on the first nonzero progress
            // callback.
            UIUtility.NotifyProgressbar();
            log.Debug($"NotifyProgressbar,Archive.OnStartExtract.........");
        }

        /// <summary>
        /// handle callback
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void HandleDecompressCallback(object sender, DecompressEventArgs e)
        {
            var eventType = e.EventType;
            switch (eventType)
            {
                case DecompressEventType.OnStartWithTotal:
                    {
                        // A new total restarts done at zero, so the first report is 0 percent.
                        this.total = e.Size;
                        this.done = 0;

                        // Percentage of done over total, capped at 100 and 0 when total is 0; for
                        // example total 200 and done 50 gives 25, and done 250 gives 125, which is
                        // capped to 100.
                        ulong progress = (ulong)(this.total == 0 ? 0d : ((100d * this.done / this.total) <= 100d ? (100d * this.done / this.total) : 100d));
                        UIUtility.NotifyUpdateProgressbarProgress(this, (int)progress);
                    }
                    break;
                case DecompressEventType.OnProgress:
                    {
                        // Size here is taken as the cumulative bytes done, not an increment.
                        this.done = e.Size;

                        ulong progress = (ulong)(this.total == 0 ? 0d : ((100d * this.done / this.total) <= 100d ? (100d * this.done / this.total) : 100d));
                        UIUtility.NotifyUpdateProgressbarProgress(this, (int)progress);

                        // The first nonzero progress fires OnStartExtract once; later progress
                        // skips this because startExtract stays true.
                        if (this.done != 0 && !startExtract)
                        {
                            startExtract = true;
                            log.Debug($"OnProgress,OnStartExtract.Invoke().........");
                            OnStartExtract?.Invoke();
                        }
                    }
                    break;
                case DecompressEventType.OnFileDone:
                    {
                        this.srcFileName = e.SrcFileName;
                        UIUtility.NotifyUpdateProgressbarFileName(this, srcFileName);
                        // Counts by extension as GetExtension returns it, so extensions differing
                        // only in case get separate keys.
                        var extension = System.IO.Path.GetExtension(srcFileName);
                        if (fileExtensionCount.ContainsKey(extension))
                        {
                            fileExtensionCount[extension]++;
                        }
                        else
                        {
                            fileExtensionCount.Add(extension, 1);
                        }
                    }
                    break;
                case DecompressEventType.OnCheckBreak:
                    {
                        // Only a set flag is pushed, so cancellation reaches the proxy at its next
                        // check rather than when Cancel is called.
                        if (isCancel)
                            sender.As<SevenZipProxy>().IsCancel = isCancel;
                    }
                    break;
                case DecompressEventType.OnDone:
                    {

                        OutputFolderPath = e.SrcFileName;
                        // A cancelled run does not jump the bar to 100.
                        if (!isCancel)
                        {
                            UIUtility.NotifyUpdateProgressbarProgress(this, 100);
                        }
                    }
                    break;
                default:
                    {

                    }
                    break;
            }
        }

        /// <summary>
        /// cancel operation
        /// </summary>
        public void Cancel()
        {
            // Only the local flag changes; the proxy learns of it at the next OnCheckBreak
            // callback.
            isCancel = true;
        }

        /// <summary>
        /// reset cancel state
        /// </summary>
        public void ResetCancelState()
        {
            isCancel = false;
            // Clears the proxy's flag directly, since OnCheckBreak only ever sets it and never
            // clears it.
            sevenZipProxy.IsCancel = isCancel;
        }

        /// <summary>
        /// set format according to iformats
        /// </summary>
        /// <param name="format"></param>
        public void DecompressionSetFormat(String format)
        {
            sevenZipProxy.DecompressSetFormat(format);
        }
    }
}
