/*
 * Tells compress from extract, where Compress is 0 and UnCompress follows as 1.
 */
namespace unzip.Utility
{
    public enum OperatorType
    {
        Compress = 0,
        UnCompress
    }
}
