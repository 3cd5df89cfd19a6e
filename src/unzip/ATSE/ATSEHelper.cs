using log4net;
using System.Threading.Tasks;
using TALTEMEX;

namespace unzip.ATSE
{
    /// <summary>
    /// The app's wrapper of the scan engine for the safe extract: the password set before a scan
    /// opens the archive, and the cancel flag stops the scan that is running.
    /// </summary>
    public class ATSEHelper
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(ATSEHelper));

        public static ATSEHelper Instance { get; } = new ATSEHelper();

        private readonly Scanner scanner = new Scanner();
        private string password;

        private ATSEHelper()
        {
            scanner.OnScanEvent += (sender, e) => log.Debug($"ATSE {e.EventType}: {e.Path}");
        }

        public void SetPassword(string password)
        {
            this.password = password;
        }

        public void SetCancelFlag(bool flag)
        {
            scanner.IsCancel = flag;
        }

        /// <summary>
        /// Returns the number of threats found in the archive.
        /// </summary>
        public Task<int> Scan(string archivePath)
        {
            return Task.Run(() => scanner.ScanArchive(archivePath, password));
        }
    }
}
