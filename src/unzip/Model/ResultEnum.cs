/*
 * Generic outcome codes with explicit values 0 to 4, so the numbers hold even if members are
 * reordered.
 */
namespace unzip.Model
{
    public enum ResultEnum
    {
        Success = 0,
        Failed = 1,
        Canceled = 2,
        Existed = 3,
        InvalidPassword = 4
    }
}
