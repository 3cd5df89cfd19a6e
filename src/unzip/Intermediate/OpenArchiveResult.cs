/*
 * Outcome codes for opening an archive, where NeedPassword sets a protected archive apart from
 * general failures.
 */
namespace unzip.Intermediate
{
    public enum OpenArchiveResult
    {
        Success,
        NeedPassword,
        Cancel,
        InvalidParameter,
        LoadLibraryFailed,
        CreateObjectFailed,
        OpenArchiveFailed,
        SystemError
    }
}
