/*
 * Lists what a user did with a rating prompt, with None as the default.
 */
namespace unzip.Common
{
    public enum RateAction
    {
        None,
        Rate,
        Feedback,
        Close,
    }
}
