/*
 * Outcome codes for extraction, separating password cases, cancellation, file and folder failures
 * and invalid state from Success, which is zero and the default.
 */
namespace unzip.Intermediate
{
    public enum ExtractArchiveResult
    {
        Success,
        WrongPassword,
        NeedPassword,
        Cancel,
        InvalidParameter,
        CreateFileFailed,
        CreateDirFailed,
        ExtractArchiveFailed,
        FileExisted,
        SystemError,
        OutputFolderInvalid,
        OutputFolderPathEmpty,
        ArchiveObjectHasReleased,
        ExtractArchiveDeleInvalid,
        ParentFolderInvalid
    }
}
