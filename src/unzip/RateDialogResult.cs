/*
 * Possible answers to a rating dialog, where NoThanks is zero and the default.
 */
namespace unzip
{
    public enum RateDialogResult
    {
        NoThanks,
        Rate,
        Close
    }
}
