/*
 * Choices a user can make: override, rename or cancel, where OVERRIDE is zero and the default.
 */
namespace unzip
{
    public enum UserAction
    {
        OVERRIDE,
        RENAME,
        CANCEL
    }
}
