namespace unzip.userControl
{
    /// <summary>
    /// Functions for x:Bind: ArchiveProgressInfo.Progress is an int, which x:Bind does not turn into
    /// a ProgressBar's double or a percentage text on its own.
    /// </summary>
    public static class ProgressFormat
    {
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
