/*
 * Names the operation to run, with Open pinned at zero and the others counting up to 4.
 */
namespace unzip
{
    public enum OperationParam
    {
        Open = 0,
        Extract,
        Compress,
        CompressHere,
        ExtractHere
    }
}
