/*
 * Outcome codes for a preview, with Success pinned at zero, the default value.
 */
namespace unzip.Frwk
{
    public enum PreviewHelperResult
    {
        Success = 0,
        Failed,
        SizeError,
        WrongPassword
    }
}
