/*
 * A two-way user answer, where OK is zero, so the default value means OK.
 */
namespace unzip
{
    public enum UserChoice
    {
        OK,
        CANCEL
    }
}
