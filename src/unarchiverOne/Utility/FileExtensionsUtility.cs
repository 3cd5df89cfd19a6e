/*
 * Three static arrays list dot-prefixed file extensions, from a long list down to eight entries,
 * beside a small type pairing a name with a ProgId.
 */
namespace unarchiverOne.Utility
{
    static class FileExtensionsUtility
    {
        /// <summary>
        /// Entries keep the leading dot, and some use mixed case, such as ".AweZip" and ".App".
        /// ".scap" and ".uefif" each appear twice, so an exact match is case-sensitive and the
        /// entry count is higher than the number of distinct extensions. This array is a public,
        /// non-readonly static field, so any code can change it for the whole process.
        /// </summary>
        public static string[] UncompressExt_All = {
            ".zip", ".7z", ".rar", ".tar", ".cab", ".bz2", ".bzip2", ".gzip", ".gz", ".xz",
            ".chm", ".iso", ".arj", ".z", ".lzh", ".nsis", ".lzma", ".lzma86", ".scap", ".uefif",
            ".squashfs", ".cramfs", ".ntfs", ".fat", ".mbr", ".vhd", ".udf", ".xar", ".hfs", ".dmg",
            ".wim", ".rpm", ".cpio", ".chi", ".chq", ".chw", ".hxi", ".hxr", ".hxq", ".hxw", ".lit", ".bz", ".0", 
            ".AweZip",
            ".Universal",
            ".Desktop",
            ".exe", ".comServer", ".3mf", ".a", ".accdt", ".ace", ".air", ".apk",
            ".apm", ".ar", ".avery", ".bakdb", ".bar", ".bcd", ".bk", ".cbr", ".cbz", ".chkn",
            ".concepts", ".dbk", ".deb", ".dec", ".diagcab", ".dl", ".edoc", ".enc", ".esd", ".ext",
            ".ext2", ".ext3", ".ext4", ".gfy2", ".gpt", ".hfsx", ".hxs", ".idanmu", ".ihex", ".img",
            ".ipa", ".ipsw", ".jar", ".kra", ".lha", ".lib", ".lz", ".mcworld", ".mdb", ".memo",
            ".meta", ".mslz", ".msu", ".mub", ".obb", ".ova", ".oxps", ".pak", ".part1", ".pkg",
            ".pmd", ".ppkg", ".ppmd", ".qcow", ".qcow2", ".qcow2c", ".sav", ".save", ".scap", ".spv",
            ".stp", ".swm", ".tax2017", ".tax2018", ".taz", ".tbz", ".tbz2", ".tdl", ".tgz", ".tpz",
            ".ts4script", ".ttmp2", ".txz", ".uefif", ".vdi", ".vpk", ".vsdx", ".war", ".wfp", ".xapk",
            ".xip", ".xltd", ".xpi", ".z2f", ".zipx",
			".protocol", ".App", ".dll", ".lzip", ".lzop", ".lz4",
            ".001", ".002", ".003", ".004", ".005", ".006", ".007", ".008", ".009"
        };

        /// <summary>
        /// Every entry here also appears in UncompressExt_All, but some are left out, for example
        /// ".chm" and ".exe".
        /// </summary>
        public static string[] UncompressExt_Rightmenu =
        {
            ".zip", ".7z", ".rar", ".001", ".002", ".003", ".004", ".005", ".006", ".007", ".008", ".009",
            ".bz2", ".bzip2", ".tar", ".gzip", ".gz", ".xz",
            ".cab", ".arj", ".z", ".lzh", ".nsis", ".lzma", ".lzma86", ".scap", ".uefif", ".squashfs", ".cramfs", ".ntfs", ".fat", ".mbr", ".vhd", ".udf", ".xar", ".hfs", ".dmg", ".wim", ".rpm", ".cpio", ".chi", ".chq", ".chw", ".hxi", ".hxr", ".hxq", ".hxw", ".lit",
            ".iso"
        };

        /// <summary>
        /// Eight entries, all found in UncompressExt_All; all except ".apk" are also in
        /// UncompressExt_Rightmenu.
        /// </summary>
        public static string[] UncompressExt_Default =
        {
            ".zip", ".7z", ".rar", ".001",
            ".tar", ".gz", ".apk", ".dmg"
        };
    }

    /// <summary>
    /// A plain settable pair of strings with no validation, so either may be null.
    /// </summary>
    public class ProgIdInfo
    {
        public string Name { get; set; }
        public string ProgId { get; set; }
    }
}
