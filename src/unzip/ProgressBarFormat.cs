using unzip.Utility;

namespace unzip
{
    /// <summary>
    /// Texts the extraction progress dialogs bind to with x:Bind functions.
    /// </summary>
    public static class ProgressBarFormat
    {
        /// <summary>
        /// The file being written, shortened to its first 20 and last 25 characters; empty before
        /// the first file.
        /// </summary>
        public static string FileName(string path)
        {
            return string.IsNullOrEmpty(path) ? string.Empty : UIUtility.FormatProgressBarFileInfo(path, 20, 25);
        }

        public static string Percent(int progress)
        {
            return progress + "%";
        }
    }
}
