// Stand-in for the SevenZipRT component (a WinRT wrapper of 7-Zip that is not available): it does
// the work with SharpCompress (read) and SharpZipLib (write zip). This file is the proxy the app
// talks to: listing and extracting an archive, and building a zip.
using System;
using System.Collections.Generic;
using System.IO;
using SevenZipRT.FormatHandlers.ZIP;
using SharpCompress.Archives;
using SharpCompress.Common;
using SharpCompress.Readers;

namespace SevenZipRT
{
    public class SevenZipProxy
    {
        /// <summary>One listed entry; Position is its place among all entries the engine yields.</summary>
        private class Item
        {
            public int Position;
            public string Path;
            public bool IsDir;
            public bool IsEncrypted;
            public ulong Size;
            public ulong PackSize;
            public ulong Crc;
            public DateTime? Modified;
        }

        private static readonly Dictionary<string, ArchiveType> formats = new Dictionary<string, ArchiveType>(StringComparer.OrdinalIgnoreCase)
        {
            { "zip", ArchiveType.Zip }, { "7z", ArchiveType.SevenZip }, { "rar", ArchiveType.Rar }, { "rar5", ArchiveType.Rar },
            { "tar", ArchiveType.Tar }, { "gz", ArchiveType.GZip }, { "gzip", ArchiveType.GZip }
        };

        private static readonly char sep = Path.DirectorySeparatorChar;

        private string archivePath;
        private string password;
        private string format;
        private List<Item> items;
        private bool havePath;

        private string compressPath;
        private int compressLevel = 6;
        private string compressPassword;
        private List<KeyValuePair<string, string>> compressEntries = new List<KeyValuePair<string, string>>();

        public event EventHandler<DecompressEventArgs> DecompressCallback;
        public event EventHandler<CompressEventArgs> CompressCallback;

        /// <summary>
        /// Asked after each OnCheckBreak event; true stops the running operation with Cancel. It is
        /// never cleared here, the caller resets it.
        /// </summary>
        public bool IsCancel { get; set; }

        /// <summary>Nothing to load: the engine is linked in.</summary>
        public bool Load7zLib(string path)
        {
            return true;
        }

        #region decompress

        public bool DecompressInit(string path)
        {
            archivePath = path;
            format = null;
            items = null;
            return !string.IsNullOrEmpty(path);
        }

        /// <summary>
        /// Reads as the named format instead of detecting it; a name the engine cannot read makes
        /// the next open fail. Null or empty goes back to detection.
        /// </summary>
        public bool DecompressSetFormat(string name)
        {
            format = string.IsNullOrEmpty(name) ? null : name;
            return true;
        }

        /// <summary>The password later opens and extractions use; null or empty means none.</summary>
        public bool DecompressSetPassword(string pwd)
        {
            password = string.IsNullOrEmpty(pwd) ? null : pwd;
            return true;
        }

        /// <summary>
        /// Lists the archive. A non-empty pwd replaces the stored password. Archives whose entries
        /// are encrypted but whose list is not (zip, 7z without header encryption) open with
        /// Success; the password is asked for at extraction. When the list itself is encrypted the
        /// result is NeedPassword without a password and OpenArchiveFailed with a wrong one.
        /// </summary>
        public bool DecompressOpen(string pwd, out OpenArchiveResult result)
        {
            if (!string.IsNullOrEmpty(pwd))
            {
                password = pwd;
            }
            items = null;
            try
            {
                List<Item> list = new List<Item>();
                havePath = true;
                int position = 0;
                foreach (KeyValuePair<IEntry, Func<Stream>> pair in Walk(false))
                {
                    IEntry entry = pair.Key;
                    string path = NormalizePath(entry.Key);
                    if (path.Length == 0 && !entry.IsDirectory && string.IsNullOrEmpty(entry.Key))
                    {
                        // A compressed single file (gz) may store no name: use the archive's name.
                        path = Path.GetFileNameWithoutExtension(archivePath);
                        havePath = false;
                    }
                    if (path.Length > 0)
                    {
                        list.Add(new Item
                        {
                            Position = position,
                            Path = path,
                            IsDir = entry.IsDirectory,
                            IsEncrypted = entry.IsEncrypted,
                            Size = (ulong)Math.Max(0, entry.Size),
                            PackSize = (ulong)Math.Max(0, entry.CompressedSize),
                            Crc = (uint)entry.Crc,
                            Modified = entry.LastModifiedTime
                        });
                    }
                    position++;
                }
                items = list;
                result = OpenArchiveResult.Success;
                return true;
            }
            catch (Exception ex)
            {
                result = IsPasswordError(ex) && password == null ? OpenArchiveResult.NeedPassword : OpenArchiveResult.OpenArchiveFailed;
                return false;
            }
        }

        public bool DecompressGetNumberOfItems(out uint count)
        {
            count = items == null ? 0 : (uint)items.Count;
            return items != null;
        }

        /// <summary>Path, folder flag, size, packed size, CRC and modify time.</summary>
        public bool DecompressGetNumberOfProperties(out uint count)
        {
            count = 6;
            return true;
        }

        /// <summary>False when an entry had no stored name and was given the archive's.</summary>
        public bool DecompressHavePathProp(out bool isHas)
        {
            isHas = items != null && havePath;
            return items != null;
        }

        /// <summary>The stored path with '\' or '/' turned into the system separator, no trailing one.</summary>
        public bool DecompressGetItemPath(uint index, out string path)
        {
            Item item = GetItem(index);
            path = item == null ? "" : item.Path;
            return item != null;
        }

        public bool DecompressIsArchiveItemFolder(uint index)
        {
            Item item = GetItem(index);
            return item != null && item.IsDir;
        }

        public bool DecompressGetSize(uint index, out ulong size)
        {
            Item item = GetItem(index);
            size = item == null ? 0 : item.Size;
            return item != null;
        }

        public bool DecompressGetPackSize(uint index, out ulong size)
        {
            Item item = GetItem(index);
            size = item == null ? 0 : item.PackSize;
            return item != null;
        }

        public bool DecompressGetCrc(uint index, out ulong crc)
        {
            Item item = GetItem(index);
            crc = item == null ? 0 : item.Crc;
            return item != null;
        }

        /// <summary>Local time as "yyyy-MM-dd HH:mm:ss"; empty when the entry has none.</summary>
        public bool DecompressGetModifyTime(uint index, out string time)
        {
            Item item = GetItem(index);
            time = "";
            if (item == null || !item.Modified.HasValue)
            {
                return false;
            }
            DateTime modified = item.Modified.Value;
            time = (modified.Kind == DateTimeKind.Utc ? modified.ToLocalTime() : modified).ToString("yyyy-MM-dd HH:mm:ss");
            return true;
        }

        /// <summary>
        /// Writes every entry under outDir. When outDir exists, auto rename writes to the first
        /// free "outDir (n)", overwrite writes into it, and neither gives FileExisted with nothing
        /// written. OnDone carries the folder actually written.
        /// </summary>
        public bool DecompressExtractArchive(string outDir, CustomConfigInfo info, out ExtractArchiveResult result)
        {
            if (!CanExtract(outDir, out result))
            {
                return false;
            }
            string target = outDir;
            if (Exists(target))
            {
                if (info != null && info.IsNeedAutoRename)
                {
                    target = FreeName(outDir, "");
                }
                else if (info == null || !info.IsOverWriteMode || File.Exists(target))
                {
                    result = ExtractArchiveResult.FileExisted;
                    return false;
                }
            }
            Dictionary<int, string> plan = new Dictionary<int, string>();
            foreach (Item item in items)
            {
                string path = SafeCombine(target, item.Path);
                if (path != null)
                {
                    plan[item.Position] = path;
                }
            }
            return Extract(plan, target, out result);
        }

        /// <summary>
        /// Writes only the given entries, and everything inside a given folder, under outDir. Paths
        /// are taken relative to parentFolder (the in-archive folder the entries are in; null or
        /// empty, or a folder they are not in, keeps the whole path). An existing file is renamed
        /// to "name (n).ext", overwritten, or, with neither option, reported as FileExisted before
        /// anything is written.
        /// </summary>
        public bool DecompressExtractFilesFromArchive(uint[] indices, uint count, string outDir, string parentFolder,
            CustomConfigInfo info, out ExtractArchiveResult result)
        {
            if (!CanExtract(outDir, out result))
            {
                return false;
            }
            if (indices == null || count > indices.Length)
            {
                result = ExtractArchiveResult.InvalidParameter;
                return false;
            }
            List<Item> chosen = new List<Item>();
            for (uint i = 0; i < count; i++)
            {
                Item picked = GetItem(indices[i]);
                if (picked == null)
                {
                    result = ExtractArchiveResult.InvalidParameter;
                    return false;
                }
                foreach (Item item in items)
                {
                    if (item == picked || (picked.IsDir && item.Path.StartsWith(picked.Path + sep, StringComparison.OrdinalIgnoreCase)))
                    {
                        chosen.Add(item);
                    }
                }
            }
            string prefix = NormalizePath(parentFolder);
            Dictionary<int, string> plan = new Dictionary<int, string>();
            foreach (Item item in chosen)
            {
                string relative = item.Path;
                if (prefix.Length > 0 && relative.StartsWith(prefix + sep, StringComparison.OrdinalIgnoreCase))
                {
                    relative = relative.Substring(prefix.Length + 1);
                }
                string path = SafeCombine(outDir, relative);
                if (path == null || plan.ContainsKey(item.Position))
                {
                    continue;
                }
                if (!item.IsDir && Exists(path))
                {
                    if (info != null && info.IsNeedAutoRename)
                    {
                        path = FreeName(Path.Combine(Path.GetDirectoryName(path), Path.GetFileNameWithoutExtension(path)), Path.GetExtension(path));
                    }
                    else if (info == null || !info.IsOverWriteMode || Directory.Exists(path))
                    {
                        result = ExtractArchiveResult.FileExisted;
                        return false;
                    }
                }
                plan[item.Position] = path;
            }
            return Extract(plan, outDir, out result);
        }

        /// <summary>
        /// Writes the planned entries (position to target path). The password is tried on the
        /// first encrypted entry before any progress is reported, so a wrong one fails before the
        /// caller sees extraction start. OnCheckBreak comes before each entry.
        /// </summary>
        private bool Extract(Dictionary<int, string> plan, string outDir, out ExtractArchiveResult result)
        {
            try
            {
                ulong total = 0;
                Item firstEncrypted = null;
                foreach (Item item in items)
                {
                    if (plan.ContainsKey(item.Position) && !item.IsDir)
                    {
                        total += item.Size;
                        if (firstEncrypted == null && item.IsEncrypted)
                        {
                            firstEncrypted = item;
                        }
                    }
                }
                if (firstEncrypted != null)
                {
                    int position = 0;
                    foreach (KeyValuePair<IEntry, Func<Stream>> pair in Walk(true))
                    {
                        if (position++ == firstEncrypted.Position)
                        {
                            using (Stream probe = pair.Value())
                            {
                                probe.ReadByte();
                            }
                            break;
                        }
                    }
                }

                Directory.CreateDirectory(outDir);
                RaiseDecompress(DecompressEventType.OnStartWithTotal, total, null);
                ulong done = 0;
                byte[] buffer = new byte[1 << 20];
                int index = -1;
                foreach (KeyValuePair<IEntry, Func<Stream>> pair in Walk(true))
                {
                    string target;
                    if (!plan.TryGetValue(++index, out target))
                    {
                        continue;
                    }
                    RaiseDecompress(DecompressEventType.OnCheckBreak, done, null);
                    if (IsCancel)
                    {
                        RaiseDecompress(DecompressEventType.OnDone, done, outDir);
                        result = ExtractArchiveResult.Cancel;
                        return false;
                    }
                    if (pair.Key.IsDirectory)
                    {
                        Directory.CreateDirectory(target);
                        continue;
                    }
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    using (Stream input = pair.Value())
                    using (FileStream output = File.Create(target))
                    {
                        int read;
                        while ((read = input.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            output.Write(buffer, 0, read);
                            done += (ulong)read;
                            RaiseDecompress(DecompressEventType.OnProgress, done, null);
                        }
                    }
                    DateTime? modified = pair.Key.LastModifiedTime;
                    if (modified.HasValue && modified.Value.Year > 1601)
                    {
                        File.SetLastWriteTime(target, modified.Value);
                    }
                    RaiseDecompress(DecompressEventType.OnFileDone, done, target);
                }
                RaiseDecompress(DecompressEventType.OnDone, done, outDir);
                result = ExtractArchiveResult.Success;
                return true;
            }
            catch (Exception ex)
            {
                if (IsPasswordError(ex))
                {
                    result = password == null ? ExtractArchiveResult.NeedPassword : ExtractArchiveResult.WrongPassword;
                }
                else
                {
                    result = ExtractArchiveResult.ExtractArchiveFailed;
                }
                return false;
            }
        }

        /// <summary>
        /// Yields every entry in the engine's order with a way to open its data, which works only
        /// while that entry is current. For data, solid archives and 7z are read front to back,
        /// because opening their entries one by one decodes from the start each time (listing
        /// them that way would decode too). What the archive factory cannot tell (e.g. tar.gz) is
        /// read as a stream.
        /// </summary>
        private IEnumerable<KeyValuePair<IEntry, Func<Stream>>> Walk(bool forData)
        {
            ReaderOptions options = new ReaderOptions { Password = password };
            IArchive archive = null;
            IReader reader = null;
            Stream file = null;
            try
            {
                if (format != null)
                {
                    ArchiveType type;
                    if (!formats.TryGetValue(format.TrimStart('.'), out type))
                    {
                        throw new InvalidOperationException("Unsupported format " + format);
                    }
                    archive = ArchiveFactory.OpenArchive(archivePath, options);
                    if (archive.Type != type)
                    {
                        throw new InvalidOperationException("Not a " + format + " archive");
                    }
                }
                else if (ArchiveFactory.IsArchive(archivePath, options, out _))
                {
                    archive = ArchiveFactory.OpenArchive(archivePath, options);
                }
                else
                {
                    file = File.OpenRead(archivePath);
                    reader = ReaderFactory.OpenReader(file, options);
                }
                if (forData && archive != null && (archive.IsSolid || archive.Type == ArchiveType.SevenZip))
                {
                    reader = archive.ExtractAllEntries();
                }
                if (reader != null)
                {
                    while (reader.MoveToNextEntry())
                    {
                        yield return new KeyValuePair<IEntry, Func<Stream>>(reader.Entry, reader.OpenEntryStream);
                    }
                }
                else
                {
                    foreach (IArchiveEntry entry in archive.Entries)
                    {
                        yield return new KeyValuePair<IEntry, Func<Stream>>(entry, entry.OpenEntryStream);
                    }
                }
            }
            finally
            {
                reader?.Dispose();
                archive?.Dispose();
                file?.Dispose();
            }
        }

        private bool CanExtract(string outDir, out ExtractArchiveResult result)
        {
            result = string.IsNullOrEmpty(outDir) ? ExtractArchiveResult.OutputFolderPathEmpty
                : items == null ? ExtractArchiveResult.ExtractArchiveFailed : ExtractArchiveResult.Success;
            return result == ExtractArchiveResult.Success;
        }

        private static bool Exists(string path)
        {
            return File.Exists(path) || Directory.Exists(path);
        }

        /// <summary>The first of "stem (1)ext", "stem (2)ext"... that names nothing on disk.</summary>
        private static string FreeName(string stem, string extension)
        {
            int n = 1;
            while (Exists(stem + " (" + n + ")" + extension))
            {
                n++;
            }
            return stem + " (" + n + ")" + extension;
        }

        private Item GetItem(uint index)
        {
            return items != null && index < items.Count ? items[(int)index] : null;
        }

        private static bool IsPasswordError(Exception ex)
        {
            return ex is CryptographicException || ex.Message.IndexOf("password", StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Both separators become the system one; empty and "." parts are dropped.</summary>
        private static string NormalizePath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return "";
            }
            List<string> parts = new List<string>();
            foreach (string part in path.Split('/', '\\'))
            {
                if (part.Length > 0 && part != ".")
                {
                    parts.Add(part);
                }
            }
            return string.Join(sep.ToString(), parts);
        }

        /// <summary>root joined with relative, or null when the result would fall outside root.</summary>
        private static string SafeCombine(string root, string relative)
        {
            string rootFull = Path.GetFullPath(root).TrimEnd(sep) + sep;
            string full = Path.GetFullPath(Path.Combine(rootFull, relative));
            return full.StartsWith(rootFull, StringComparison.OrdinalIgnoreCase) && full.Length > rootFull.Length ? full : null;
        }

        private void RaiseDecompress(DecompressEventType type, ulong size, string fileName)
        {
            DecompressCallback?.Invoke(this, new DecompressEventArgs { EventType = type, Size = size, SrcFileName = fileName });
        }

        #endregion

        #region compress

        public bool CompressInit(string outputPath)
        {
            compressPath = outputPath;
            compressEntries.Clear();
            return !string.IsNullOrEmpty(outputPath);
        }

        /// <summary>Only zip can be written.</summary>
        public bool CompressSetFormat(string name)
        {
            return name != null && string.Equals(name.TrimStart('.'), "zip", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// A digit 0-9 is the deflate level; the 7-Zip level names map to Store 0, Fastest 1,
        /// Fast 3, Normal 6, Maximum 8, Ultra 9; anything else gives 6.
        /// </summary>
        public bool CompressSetLevel(string level)
        {
            string[] names = { "store", "fastest", null, "fast", null, null, "normal", null, "maximum", "ultra" };
            string key = (level ?? "").Trim();
            int value;
            if (!int.TryParse(key, out value) || value < 0 || value > 9)
            {
                value = Array.FindIndex(names, name => string.Equals(name, key, StringComparison.OrdinalIgnoreCase));
            }
            compressLevel = value >= 0 ? value : 6;
            return true;
        }

        /// <summary>Null or empty means no encryption; otherwise entries use ZipCrypto.</summary>
        public bool CompressSetPassword(string pwd)
        {
            compressPassword = string.IsNullOrEmpty(pwd) ? null : pwd;
            return true;
        }

        /// <summary>Each file goes in under its InArchivePath, or its own name when that is empty.</summary>
        public bool CompressAddFiles(CompressInfo[] files)
        {
            if (files == null)
            {
                return false;
            }
            foreach (CompressInfo info in files)
            {
                string name = ArchiveName(info.InArchivePath, info.OriginfullPath);
                compressEntries.Add(new KeyValuePair<string, string>(name, info.OriginfullPath));
            }
            return true;
        }

        /// <summary>Each folder goes in whole under its InArchivePath, empty folders included.</summary>
        public bool CompressAddDirs(CompressInfo[] dirs)
        {
            if (dirs == null)
            {
                return false;
            }
            foreach (CompressInfo info in dirs)
            {
                if (!Directory.Exists(info.OriginfullPath))
                {
                    return false;
                }
                AddDir(info.OriginfullPath, ArchiveName(info.InArchivePath, info.OriginfullPath));
            }
            return true;
        }

        /// <summary>
        /// Writes the zip to a temporary file beside the output and moves it into place on
        /// success, so a cancel (result Cancel) or an error (result Failed) leaves no file.
        /// OnDone carries the output path after a success or a cancel.
        /// </summary>
        public bool CompressStart(out CompressArchiveResult result)
        {
            if (string.IsNullOrEmpty(compressPath))
            {
                result = CompressArchiveResult.InvalidParameter;
                return false;
            }
            string temp = compressPath + "." + Guid.NewGuid().ToString("N") + ".tmp";
            result = CompressArchiveResult.Failed;
            try
            {
                ulong total = 0;
                foreach (KeyValuePair<string, string> pair in compressEntries)
                {
                    total += pair.Value == null ? 0 : (ulong)new FileInfo(pair.Value).Length;
                }
                RaiseCompress(CompressEventType.OnStart, 0, null);
                RaiseCompress(CompressEventType.OnStartWithTotal, total, null);
                bool finished;
                using (FileStream output = File.Create(temp))
                {
                    finished = ZipWriter.Write(output, compressEntries, compressLevel, compressPassword,
                        () => { RaiseCompress(CompressEventType.OnCheckBreak, 0, null); return IsCancel; },
                        done => RaiseCompress(CompressEventType.OnProgress, done, null),
                        source => RaiseCompress(CompressEventType.OnFileDone, 0, source));
                }
                if (finished)
                {
                    File.Move(temp, compressPath, true);
                }
                result = finished ? CompressArchiveResult.Success : CompressArchiveResult.Cancel;
            }
            catch (Exception)
            {
                result = CompressArchiveResult.Failed;
            }
            finally
            {
                if (File.Exists(temp))
                {
                    File.Delete(temp);
                }
            }
            if (result != CompressArchiveResult.Failed)
            {
                RaiseCompress(CompressEventType.OnDone, 0, compressPath);
            }
            return result == CompressArchiveResult.Success;
        }

        private void AddDir(string dir, string name)
        {
            compressEntries.Add(new KeyValuePair<string, string>(name + "/", null));
            foreach (string sub in Directory.GetDirectories(dir))
            {
                AddDir(sub, name + "/" + Path.GetFileName(sub));
            }
            foreach (string file in Directory.GetFiles(dir))
            {
                compressEntries.Add(new KeyValuePair<string, string>(name + "/" + Path.GetFileName(file), file));
            }
        }

        /// <summary>inArchivePath with '/' separators and no leading or trailing one; the source's name when empty.</summary>
        private static string ArchiveName(string inArchivePath, string source)
        {
            string name = NormalizePath(inArchivePath).Replace('\\', '/');
            return name.Length > 0 ? name : Path.GetFileName(NormalizePath(source));
        }

        private void RaiseCompress(CompressEventType type, ulong size, string fileName)
        {
            CompressCallback?.Invoke(this, new CompressEventArgs { EventType = type, Size = size, SrcFileName = fileName });
        }

        #endregion
    }
}
