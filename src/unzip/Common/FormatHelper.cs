/*
 * Decides from a file extension whether the extraction path accepts a file, and maps extensions to
 * format Guid values. IsUncompressSupportFormat lowers the extension, leading dot included, and
 * looks it up in a fixed list ignoring case; DragDropHelper passes it Path.GetExtension output for
 * each dragged item. The extension-to-Guid dictionary is rebuilt from the static readonly Guid
 * fields on each read, and the type initializer sets those fields before any static member runs.
 * IsCompressSupportFormat accepts .zip alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace unzip.Common
{
    /// <summary>
    /// Holds no instance data; every field is static.
    /// </summary>
    class FormatHelper
    {
        /// <summary>
        /// Keys include the leading dot and are lower case, matching Path.GetExtension output after
        /// lowering. Several help-file extensions share one format identifier. Built on each read,
        /// so the CLSID fields below are set by then.
        /// </summary>
        static Dictionary<string, Guid> _extGuidMap => new Dictionary<string, Guid>
        {
            { ".zip", CLSID_CFormatZip }, { ".7z", CLSID_CFormat7z }, { ".rar", CLSID_CFormatRar },
            { ".rar5", CLSID_CFormatRar5 }, { ".cab", CLSID_CFormatCab }, { ".chm", CLSID_CFormatChm },
            { ".chi", CLSID_CFormatChm }, { ".chq", CLSID_CFormatChm }, { ".chw", CLSID_CFormatChm },
            { ".hxi", CLSID_CFormatChm }, { ".hxr", CLSID_CFormatChm }, { ".hxq", CLSID_CFormatChm },
            { ".hxw", CLSID_CFormatChm }, { ".lit", CLSID_CFormatChm }, { ".tar", CLSID_CFormatTar },
            { ".bz2", CLSID_CFormatBz2 }, { ".bzip2", CLSID_CFormatBz2 }, { ".gz", CLSID_CFormatGz },
            { ".xz", CLSID_CFormatXz }, { ".iso", CLSID_CFormatIso }, { ".arj", CLSID_CFormatArj },
            { ".z", CLSID_CFormatZ }, { ".lzh", CLSID_CFormatLzh }, { ".nsis", CLSID_CFormatNsis },
            { ".lzma", CLSID_CFormatLzma }, { ".lzma86", CLSID_CFormatLzma86 }, { ".scap", CLSID_CFormatUEFIc },
            { ".uefif", CLSID_CFormatUEFIs }, { ".squashfs", CLSID_CFormatSquashFS }, { ".cramfs", CLSID_CFormatCramFS },
            { ".ntfs", CLSID_CFormatNtfs }, { ".fat", CLSID_CFormatFat }, { ".mbr", CLSID_CFormatMbr },
            { ".vhd", CLSID_CFormatVhd }, { ".udf", CLSID_CFormatUdf }, { ".xar", CLSID_CFormatXar },
            { ".hfs", CLSID_CFormatHfs }, { ".dmg", CLSID_CFormatDmg }, { ".wim", CLSID_CFormatWim },
            { ".rpm", CLSID_CFormatRpm }, { ".cpio", CLSID_CFormatCpio }
        };

        /// <summary>
        /// These Guid values share their first eight and last two constructor arguments and differ
        /// only in the ninth, so no two fields are equal. Each is set once by the type initializer
        /// and cannot be reassigned afterwards.
        /// </summary>
        static readonly Guid CLSID_CFormatZip = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x01, 0x00, 0x00);
        /// <summary>
        /// Both the .bz2 and .bzip2 keys map to this value.
        /// </summary>
        static readonly Guid CLSID_CFormatBz2 = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x02, 0x00, 0x00);
        static readonly Guid CLSID_CFormatRar = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x03, 0x00, 0x00);
        static readonly Guid CLSID_CFormatArj = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x04, 0x00, 0x00);
        static readonly Guid CLSID_CFormatZ = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x05, 0x00, 0x00);
        static readonly Guid CLSID_CFormatLzh = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x06, 0x00, 0x00);
        static readonly Guid CLSID_CFormat7z = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x07, 0x00, 0x00);
        static readonly Guid CLSID_CFormatCab = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x08, 0x00, 0x00);
        static readonly Guid CLSID_CFormatNsis = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x09, 0x00, 0x00);
        static readonly Guid CLSID_CFormatLzma = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x0A, 0x00, 0x00);
        static readonly Guid CLSID_CFormatLzma86 = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x0B, 0x00, 0x00);
        static readonly Guid CLSID_CFormatXz = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0x0C, 0x00, 0x00);
        /// <summary>
        /// Mapped from the .scap key in the dictionary.
        /// </summary>
        static readonly Guid CLSID_CFormatUEFIc = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xD0, 0x00, 0x00);
        /// <summary>
        /// Mapped from the .uefif key in the dictionary.
        /// </summary>
        static readonly Guid CLSID_CFormatUEFIs = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xD1, 0x00, 0x00);
        static readonly Guid CLSID_CFormatSquashFS = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xD2, 0x00, 0x00);
        static readonly Guid CLSID_CFormatCramFS = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xD3, 0x00, 0x00);
        static readonly Guid CLSID_CFormatNtfs = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xD9, 0x00, 0x00);
        static readonly Guid CLSID_CFormatFat = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xDA, 0x00, 0x00);
        static readonly Guid CLSID_CFormatMbr = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xDB, 0x00, 0x00);
        static readonly Guid CLSID_CFormatVhd = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xDC, 0x00, 0x00);
        static readonly Guid CLSID_CFormatUdf = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE0, 0x00, 0x00);
        static readonly Guid CLSID_CFormatXar = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE1, 0x00, 0x00);
        static readonly Guid CLSID_CFormatHfs = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE3, 0x00, 0x00);
        static readonly Guid CLSID_CFormatDmg = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE4, 0x00, 0x00);
        static readonly Guid CLSID_CFormatWim = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE6, 0x00, 0x00);
        static readonly Guid CLSID_CFormatIso = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE7, 0x00, 0x00);
        /// <summary>
        /// The dictionary maps .chm and eight other help-file keys to this one value, nine keys in
        /// all.
        /// </summary>
        static readonly Guid CLSID_CFormatChm = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xE9, 0x00, 0x00);
        static readonly Guid CLSID_CFormatRpm = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xEB, 0x00, 0x00);
        static readonly Guid CLSID_CFormatCpio = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xED, 0x00, 0x00);
        static readonly Guid CLSID_CFormatTar = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xEE, 0x00, 0x00);
        static readonly Guid CLSID_CFormatGz = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xEF, 0x00, 0x00);
        static readonly Guid CLSID_CFormatRar5 = new Guid(0x23170F69, 0x40C1, 0x278A, 0x10, 0x00, 0x00, 0x01, 0x10, 0xCC, 0x00, 0x00);

        /// <summary>
        /// Returns true when the given extension, dot included, appears in the list below ignoring
        /// case. Null or empty returns false, which covers names and folders without an extension.
        /// Trace: Report.ZIP gives .ZIP, which is lowered to .zip and found, so the result is true;
        /// notes.txt gives .txt, which is not listed, so false. A value without the dot, such as
        /// zip, matches no entry and returns false.
        /// </summary>
        public static bool IsUncompressSupportFormat(string strFormatName)
        {
            // Without this guard, ToLowerInvariant would throw on a null argument.
            if (string.IsNullOrEmpty(strFormatName))
                return false;
            // Lowered without the current culture, so ".ZIP" becomes ".zip" before the lookup.
            var normalizedExtension = strFormatName.ToLowerInvariant();
            // The array is created on each call and searched entry by entry. It includes the
            // volume suffixes .001 to .009 and .part1, so the first part of a split set, such as
            // .001 from set.7z.001, is accepted.
            string[] strSupportFormat =
            {
                ".zip", ".7z", ".rar", ".tar", ".cab", ".bz2", ".bzip2", ".gzip", ".gz", ".xz", ".chm", ".iso", ".arj", ".z", ".lzh",
                ".nsis", ".lzma", ".lzma86", ".uefic", ".uefis", ".squashfs", ".cramfs", ".ntfs", ".fat", ".mbr", ".vhd", ".udf",
                ".xar", ".hfs", ".dmg", ".wim", ".rpm", ".cpio", ".chi", ".chq", ".chw", ".hxi", ".hxr", ".hxq", ".hxw", ".lit",
                ".bz", ".0", ".AweZip", ".Universal", ".Desktop", ".exe", ".comServer", ".3mf", ".a", ".accdt", ".ace", ".air",
                ".apk", ".apm", ".ar", ".avery", ".bakdb", ".bar", ".bcd", ".bk", ".cbr", ".cbz", ".chkn", ".concepts", ".dbk",
                ".deb", ".dec", ".diagcab", ".dl", ".edoc", ".enc", ".esd", ".ext", ".ext2", ".ext3", ".ext4", ".gfy2", ".gpt",
                ".hfsx", ".hxs", ".idanmu", ".ihex", ".img", ".ipa", ".ipsw", ".jar", ".kra", ".lha", ".lib", ".lz", ".mcworld",
                ".mdb", ".memo", ".meta", ".mslz", ".msu", ".mub", ".obb", ".ova", ".oxps", ".pak", ".part1", ".pkg", ".pmd",
                ".ppkg", ".ppmd", ".qcow", ".qcow2", ".qcow2c", ".sav", ".save", ".scap", ".spv", ".stp", ".swm", ".tax2017",
                ".tax2018", ".taz", ".tbz", ".tbz2", ".tdl", ".tgz", ".tpz", ".ts4script", ".ttmp2", ".txz", ".uefif", ".vdi",
                ".vpk", ".vsdx", ".war", ".wfp", ".xapk", ".xip", ".xltd", ".xpi", ".z2f", ".zipx", ".protocol", ".App", ".dll", ".lzip", ".lzop", ".lz4",
                ".001", ".002", ".003", ".004", ".005", ".006", ".007", ".008", ".009"
            };
            // Compared ignoring case, so the mixed-case entries such as ".AweZip" match too.
            if (strSupportFormat.Contains(normalizedExtension, StringComparer.OrdinalIgnoreCase))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Accepts only .zip in any letter case: .Zip lowers to .zip and returns true, while .7z
        /// returns false. Null or empty returns false before any lowering.
        /// </summary>
        private bool IsCompressSupportFormat(string strFormatName)
        {
            if (string.IsNullOrEmpty(strFormatName))
                return false;
            var normalizedExtension = strFormatName.ToLowerInvariant();
            return normalizedExtension == ".zip";
        }
    }
}
