// Stand-in for the SevenZipRT component (a WinRT wrapper of 7-Zip that is not available): it does
// the work with SharpCompress (read) and SharpZipLib (write zip). This file writes zip archives.
using System;
using System.Collections.Generic;
using System.IO;
using ICSharpCode.SharpZipLib.Zip;

namespace SevenZipRT.FormatHandlers.ZIP
{
    internal static class ZipWriter
    {
        /// <summary>
        /// Writes the entries to output in order. Each entry maps its name inside the archive to
        /// its source file; a name ending in '/' is a folder and has no source. checkBreak is asked
        /// before each file and a true answer stops the writing and returns false. progress gets
        /// the cumulative byte count, fileDone the source path of each finished file. A non-empty
        /// password encrypts with ZipCrypto (AESKeySize 0), which SharpCompress can read back.
        /// </summary>
        internal static bool Write(Stream output, List<KeyValuePair<string, string>> entries, int level, string password,
            Func<bool> checkBreak, Action<ulong> progress, Action<string> fileDone)
        {
            ulong done = 0;
            byte[] buffer = new byte[1 << 20];
            using (ZipOutputStream zip = new ZipOutputStream(output))
            {
                zip.IsStreamOwner = false;
                zip.SetLevel(level);
                if (!string.IsNullOrEmpty(password))
                {
                    zip.Password = password;
                }
                foreach (KeyValuePair<string, string> pair in entries)
                {
                    ZipEntry entry = new ZipEntry(pair.Key) { IsUnicodeText = true, AESKeySize = 0 };
                    if (pair.Value == null)
                    {
                        zip.PutNextEntry(entry);
                        zip.CloseEntry();
                        continue;
                    }
                    if (checkBreak())
                    {
                        return false;
                    }
                    using (FileStream input = File.OpenRead(pair.Value))
                    {
                        entry.DateTime = File.GetLastWriteTime(pair.Value);
                        entry.Size = input.Length;
                        zip.PutNextEntry(entry);
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            zip.Write(buffer, 0, read);
                            done += (ulong)read;
                            progress(done);
                        }
                        zip.CloseEntry();
                    }
                    fileDone(pair.Value);
                }
                zip.Finish();
            }
            return true;
        }
    }
}
