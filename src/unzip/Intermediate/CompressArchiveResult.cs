/*
 * Outcome codes for creating an archive, where Success is first and so equals zero.
 */
namespace unzip.Intermediate
{
    public enum CompressArchiveResult
    {
        Success,
        Cancel,
        InvalidParameter,
        CreateFileFailed,
        CreateDirFailed,
        UnSupportFormat,
        LoadLibraryFailed,
        Failed
    }
}
