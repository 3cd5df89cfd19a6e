/*
 * Identifies which page to show, where DefaultPage is zero, so an unset value equals it.
 */
namespace unzip.Service
{
    public enum PageEnum
    {
        DefaultPage,
        UncompressPage,
        CompressPage,
        SecureExtractPage
    }
}
