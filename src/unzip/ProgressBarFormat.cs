using unzip.Utility;

namespace unzip
{
    /// <summary>
    /// Values the extraction progress dialogs and controls bind to with x:Bind functions.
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

        /// <summary>
        /// A ProgressBar's value: x:Bind does not turn the int Progress into a double on its own.
        /// </summary>
        public static double Value(int progress)
        {
            return progress;
        }

        public static string Percent(int progress)
        {
            return progress + "%";
        }
    }
}
