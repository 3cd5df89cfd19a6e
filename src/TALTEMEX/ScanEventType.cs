namespace TALTEMEX
{
    /// <summary>
    /// The kinds of event a scan reports.
    /// </summary>
    public enum ScanEventType
    {
        Scanned
    }
}
