/*
 * Bit flags matching the Win32 common file dialog OFN_ values, each a distinct bit, so they
 * combine with bitwise OR.
 */
namespace unzip.Utility
{
    enum OpenFileNameFlags
    {
        OFN_NOVALIDATE = 0x00000100,
        OFN_HIDEREADONLY = 0x00000004,
        OFN_FORCESHOWHIDDEN = 0x10000000,
        OFN_ALLOWMULTISELECT = 0x00000200,
        OFN_EXPLORER = 0x00080000,
        OFN_FILEMUSTEXIST = 0x00001000,
        OFN_PATHMUSTEXIST = 0x00000800,
        OFN_ENABLEHOOK = 0x00000020,
    };
}
