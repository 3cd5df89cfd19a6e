namespace unzip
{
    /// <summary>
    /// The compress options chosen: whether the user confirmed, the archive's name (without
    /// extension), the output folder, the format ("zip"), the level ("Store", "Fastest", "Fast",
    /// "Normal", "Maximum", "Ultra") and the password (empty for none).
    /// </summary>
    public class CompressOptionDialogResult
    {
        public bool IsConfirmed { get; set; }
        public string ArchiveName { get; set; }
        public string OutputFolder { get; set; }
        public string Format { get; set; } = "zip";
        public string Level { get; set; } = "Normal";
        public string Password { get; set; } = string.Empty;
    }
}
