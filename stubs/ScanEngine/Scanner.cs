// Stand-in for the scan engine that unzip.ATSE.ATSEHelper wraps (no scan engine is served here): it
// reads every entry of an archive through SharpCompress, reports each one as Scanned, and counts
// the entries that carry the EICAR anti-virus test signature as threats.
using SharpCompress.Archives;
using SharpCompress.Readers;
using System;
using System.IO;
using System.Text;

namespace TALTEMEX
{
    public class Scanner
    {
        private const string EicarSignature = @"X5O!P%@AP[4\PZX54(P^)7CC)7}$EICAR-STANDARD-ANTIVIRUS-TEST-FILE!$H+H*";

        public event EventHandler<ScanEventArgs> OnScanEvent;

        /// <summary>
        /// Set to stop a scan that is running; the scan ends after the entry it is reading.
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>
        /// Returns the number of threats found in the archive's entries. An archive or entry that
        /// cannot be read (damaged, or encrypted without the right password) is skipped and counts
        /// no threat.
        /// </summary>
        public int ScanArchive(string archivePath, string password)
        {
            int threats = 0;
            try
            {
                using IArchive archive = ArchiveFactory.OpenArchive(archivePath, new ReaderOptions { Password = string.IsNullOrEmpty(password) ? null : password });
                foreach (IArchiveEntry entry in archive.Entries)
                {
                    if (IsCancel)
                    {
                        break;
                    }

                    try
                    {
                        if (!entry.IsDirectory)
                        {
                            using Stream stream = entry.OpenEntryStream();
                            using var reader = new StreamReader(stream, Encoding.Latin1);
                            if (reader.ReadToEnd().Contains(EicarSignature))
                            {
                                threats++;
                            }
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    OnScanEvent?.Invoke(this, new ScanEventArgs(ScanEventType.Scanned, entry.Key));
                }
            }
            catch (Exception)
            {
            }

            return threats;
        }
    }
}
