/*
 * Each test builds small archives on disk under its own temp root, opens them through Archive, and
 * checks tree building, index selection, extraction with a renamed target folder, ZipCrypto
 * passwords, compression and cancelling. An archive must be opened successfully before it is
 * wrapped in an ArchiveTask or extracted. A task needs LoadArchiveInfo before RootFolder is read.
 * Dispose removes the whole root.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using ZipEntry = ICSharpCode.SharpZipLib.Zip.ZipEntry;
using ZipOutputStream = ICSharpCode.SharpZipLib.Zip.ZipOutputStream;
using SevenZipRT;
using unzip.DO;
using unzip.Intermediate;
using unzip.ViewModel;
using Xunit;

namespace unarchiverOne.Tests
{
    /// <summary>
    /// The engine as the pages drive it: Archive opens and extracts, ArchiveTask builds the tree
    /// and extracts into a folder named after the archive, CompressArchiveDelegate writes a zip.
    /// No dispatcher is set (UIUtility.CurDispatcherQueue is null), so the progress notifications
    /// the engine posts go nowhere.
    /// </summary>
    public class ArchiveEngineTests : IDisposable
    {
        /// <summary>
        /// The Guid gives each test class instance, and so each test, a folder of its own. Files
        /// from one test therefore never show up in another.
        /// </summary>
        private readonly string root = Path.Combine(Path.GetTempPath(), "unarchiverOne.Tests", "engine", Guid.NewGuid().ToString());

        public ArchiveEngineTests()
        {
            Directory.CreateDirectory(root);
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        /// <summary>
        /// 3000 bytes that count from 0 to 250 and then wrap (index 251 gives 0 again). A shifted
        /// or cut copy therefore differs in content, not only in length.
        /// </summary>
        private static readonly byte[] Big = Enumerable.Range(0, 3000).Select(i => (byte)(i % 251)).ToArray();

        /// <summary>
        /// readme.txt; docs/ (listed) with a.txt and sub/b.bin; src/ (not listed) with lib/util.cs.
        /// </summary>
        private string MakeZip(string name)
        {
            string path = Path.Combine(root, name);
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Add(zip, "readme.txt", Encoding.UTF8.GetBytes("hello"));
                // docs/ gets an entry of its own, but src/ and docs/sub/ do not. Those two exist
                // only through the paths of the files inside them, and the tree test tells the two
                // kinds apart.
                zip.CreateEntry("docs/");
                Add(zip, "docs/a.txt", Encoding.UTF8.GetBytes("alpha!"));
                Add(zip, "docs/sub/b.bin", Big);
                Add(zip, "src/lib/util.cs", Encoding.UTF8.GetBytes("class U { }"));
            }
            return path;
        }

        private static void Add(ZipArchive zip, string name, byte[] data)
        {
            using (Stream s = zip.CreateEntry(name).Open())
            {
                s.Write(data, 0, data.Length);
            }
        }

        /// <summary>A ZipCrypto-encrypted zip with two files, as 7-Zip and SharpCompress read it.</summary>
        private string MakeEncryptedZip(string name, string password)
        {
            string path = Path.Combine(root, name);
            // ZipOutputStream owns the FileStream by default, so disposing it closes the file
            // before the test opens it.
            using (ZipOutputStream zip = new ZipOutputStream(File.Create(path)) { Password = password })
            {
                foreach (var (entry, data) in new[] { ("one.txt", Encoding.UTF8.GetBytes("secret one")), ("two.bin", Big) })
                {
                    // AESKeySize 0 selects the older ZipCrypto encryption instead of AES.
                    zip.PutNextEntry(new ZipEntry(entry) { AESKeySize = 0 });
                    zip.Write(data, 0, data.Length);
                    zip.CloseEntry();
                }
            }
            return path;
        }

        private static async Task<Archive> Open(string path)
        {
            Archive archive = new Archive();
            // Asserting Success here makes a failed open end the test at once, rather than failing
            // later with an unclear error.
            Assert.Equal(SevenZipRT.OpenArchiveResult.Success, await archive.OpenAsync(path));
            return archive;
        }

        private static CustomConfigInfo Plain()
        {
            // With no parent folder, no overwrite and no auto-rename, ExtractAsync writes straight
            // into the given folder. The tests rely on this when they read files such as
            // root/c/one.txt.
            return new CustomConfigInfo { IsNeedCreateParentFolder = false, IsOverWriteMode = false, IsNeedAutoRename = false };
        }

        private static void AssertExtracted(string folder)
        {
            Assert.Equal("hello", File.ReadAllText(Path.Combine(folder, "readme.txt")));
            Assert.Equal("alpha!", File.ReadAllText(Path.Combine(folder, "docs", "a.txt")));
            Assert.Equal(Big, File.ReadAllBytes(Path.Combine(folder, "docs", "sub", "b.bin")));
            Assert.Equal("class U { }", File.ReadAllText(Path.Combine(folder, "src", "lib", "util.cs")));
        }

        [Fact]
        public async Task OpenedArchiveGivesTheFolderTreeWithNamesAndSizes()
        {
            string path = MakeZip("nested.zip");
            // The root folder takes its name from the archive path, nested.zip.
            ArchiveTask task = new ArchiveTask(await Open(path), path);

            task.LoadArchiveInfo();

            ArchiveFolderDo rootFolder = task.RootFolder;
            Assert.Equal("nested.zip", rootFolder.Name);
            // Subfolders are listed in the order docs, src, and files are listed separately from
            // folders.
            Assert.Equal(new[] { "docs", "src" }, rootFolder.Folders.Select(f => f.Name));
            Assert.Equal(new[] { "readme.txt" }, rootFolder.Files.Select(f => f.Name));
            // Five bytes: "hello" in UTF-8.
            Assert.Equal(5UL, rootFolder.Files[0].Size);

            ArchiveFolderDo docs = rootFolder.Folders[0];
            // IsLeaf is true for docs, which has its own entry, and false for src, which has none.
            Assert.True(docs.IsLeaf);
            Assert.Equal(new[] { "sub" }, docs.Folders.Select(f => f.Name));
            Assert.Equal(new[] { "a.txt" }, docs.Files.Select(f => f.Name));
            Assert.Equal(new[] { "b.bin" }, docs.Folders[0].Files.Select(f => f.Name));
            // The size is summed through the subfolder: a.txt is 6 bytes ("alpha!") and sub/b.bin
            // is 3000, giving 3006.
            Assert.Equal(6UL + 3000UL, docs.Size);

            // src is only implied by its files' paths.
            ArchiveFolderDo src = rootFolder.Folders[1];
            Assert.False(src.IsLeaf);
            Assert.Equal("util.cs", src.Folders.Single().Files.Single().Name);

            // Sizes add up from the bottom; counts take in every level.
            Assert.Equal(5UL + 6UL + 3000UL + 11UL, rootFolder.Size);
            // The four files are readme.txt, a.txt, b.bin and util.cs. The four folders are docs,
            // sub, src and lib.
            Assert.Equal(4, rootFolder.NumSubFiles);
            Assert.Equal(4, rootFolder.NumSubFolders);
        }

        [Fact]
        public async Task AnArchiveThatCannotBeInitialisedIsReportedAsFailed()
        {
            // An empty path is reported as OpenArchiveFailed rather than thrown as an exception.
            Assert.Equal(SevenZipRT.OpenArchiveResult.OpenArchiveFailed, await new Archive().OpenAsync(""));
        }

        [Fact]
        public async Task SelectingAFolderOfTheTreeGivesTheArchiveIndicesOfItAndAllItHolds()
        {
            string path = MakeZip("nested.zip");
            Archive archive = await Open(path);
            ArchiveTask task = new ArchiveTask(archive, path);
            task.LoadArchiveInfo();

            // Item 0 of the root is the folder docs; item 2 (after two folders) is readme.txt.
            List<uint> indices = new List<uint>();
            // Positions count the folder's subfolders first and then its files. Position 0 is
            // docs, and choosing it returns its own entry plus every file under it. The sub folder
            // has no entry, so it adds no index of its own.
            task.RootFolder.GetRealIndices(new uint[] { 0 }, indices);
            // Item paths may come back with backslashes, so they are turned into '/' before
            // comparing.
            Assert.Equal(new[] { "docs", "docs/a.txt", "docs/sub/b.bin" }, indices.Select(i => archive.GetItemPath(i).Replace('\\', '/')));

            // The same list is passed again, and Single still passes. So the call replaces the
            // list's contents rather than adding to them.
            task.RootFolder.GetRealIndices(new uint[] { 2 }, indices);
            Assert.Equal("readme.txt", archive.GetItemPath(indices.Single()));
        }

        [Fact]
        public async Task ExtractAllWritesEveryFileAndASecondRunGoesToARenamedFolder()
        {
            string path = MakeZip("nested.zip");
            string output = Path.Combine(root, "out");
            Directory.CreateDirectory(output);
            // The target is built as outputFolder + "\" + name (a subfolder on Windows; on Linux
            // the backslash is part of one folder name beside outputFolder).
            string first = output + "\\" + "nested";

            ArchiveTask task = new ArchiveTask(await Open(path), path);
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Success, await task.ExtractArchiveAsync(output, false));
            AssertExtracted(first);
            // OutputFolderPath records the folder the run actually wrote to.
            Assert.Equal(first, task.Archive.OutputFolderPath);

            // Changing a file in the first output lets the last assertion prove that the second
            // run did not touch that folder.
            File.WriteAllText(Path.Combine(first, "readme.txt"), "changed");
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Success, await task.ExtractArchiveAsync(output, false));
            // The target already exists, so the second run writes to the same name with " (1)"
            // added.
            Assert.Equal(first + " (1)", task.Archive.OutputFolderPath);
            AssertExtracted(first + " (1)");
            Assert.Equal("changed", File.ReadAllText(Path.Combine(first, "readme.txt")));
        }

        [Fact]
        public async Task EncryptedZipNeedsThePasswordAndTellsAWrongOne()
        {
            string path = MakeEncryptedZip("locked.zip", "s3cret");
            Archive archive = await Open(path);

            // The same Archive is reused for all three runs, so a password set with SetPassword
            // applies to each later ExtractAsync. Without a password the result is NeedPassword,
            // and a wrong password gives WrongPassword.
            Assert.Equal(SevenZipRT.ExtractArchiveResult.NeedPassword, await archive.ExtractAsync(null, Path.Combine(root, "a"), Plain()));

            archive.SetPassword("wrong");
            Assert.Equal(SevenZipRT.ExtractArchiveResult.WrongPassword, await archive.ExtractAsync(null, Path.Combine(root, "b"), Plain()));

            archive.SetPassword("s3cret");
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Success, await archive.ExtractAsync(null, Path.Combine(root, "c"), Plain()));
            Assert.Equal("secret one", File.ReadAllText(Path.Combine(root, "c", "one.txt")));
            Assert.Equal(Big, File.ReadAllBytes(Path.Combine(root, "c", "two.bin")));
        }

        [Fact]
        public async Task CompressedFilesAndFolderWithPasswordExtractOnlyWithThatPassword()
        {
            string sources = Path.Combine(root, "sources");
            Directory.CreateDirectory(Path.Combine(sources, "photos", "2024"));
            File.WriteAllText(Path.Combine(sources, "note.txt"), "note");
            File.WriteAllBytes(Path.Combine(sources, "data.bin"), Big);
            File.WriteAllText(Path.Combine(sources, "photos", "2024", "cat.txt"), "meow");
            Directory.CreateDirectory(Path.Combine(sources, "photos", "empty"));

            Dictionary<Guid, ArchiveItem> items = new Dictionary<Guid, ArchiveItem>();
            // Each call adds one top-level item under a new Guid key. The item's name is its path
            // in the archive and its full path is the source. A folder item takes its subfolders
            // with it, the empty one included.
            void Item(string name, bool isDir)
            {
                Guid id = Guid.NewGuid();
                items[id] = new ArchiveItem(id, 0, DateTimeOffset.Now, DateTimeOffset.Now, DateTimeOffset.Now, name,
                    Path.Combine(sources, name), isDir, null, null);
            }
            Item("note.txt", false);
            Item("data.bin", false);
            Item("photos", true);

            string zipPath = Path.Combine(root, "packed.zip");
            // The arguments request the zip format at Normal level with the password pa55.
            CompressArchiveDelegate compress = new CompressArchiveDelegate(items, new ArchiveProgressInfo(), null, zipPath, "zip", "Normal", "pa55");

            Assert.Equal(SevenZipRT.CompressArchiveResult.Success, await compress.CompressArchiveAsync());
            Assert.Equal(zipPath, compress.OutputFilePath);

            Archive archive = await Open(zipPath);
            // An archive compressed with a password reads as NeedPassword when no password is set.
            Assert.Equal(SevenZipRT.ExtractArchiveResult.NeedPassword, await archive.ExtractAsync(null, Path.Combine(root, "x"), Plain()));

            archive.SetPassword("pa55");
            string output = Path.Combine(root, "y");
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Success, await archive.ExtractAsync(null, output, Plain()));
            Assert.Equal("note", File.ReadAllText(Path.Combine(output, "note.txt")));
            Assert.Equal(Big, File.ReadAllBytes(Path.Combine(output, "data.bin")));
            Assert.Equal("meow", File.ReadAllText(Path.Combine(output, "photos", "2024", "cat.txt")));
            // The empty folder comes back as a directory even though no file was stored under it.
            Assert.True(Directory.Exists(Path.Combine(output, "photos", "empty")));

            // A folder gone before the start cannot be added: nothing is written, and it is a failure.
            Directory.Delete(Path.Combine(sources, "photos"), true);
            string gonePath = Path.Combine(root, "gone.zip");
            // The same items are reused, so photos now points to a deleted folder. The null
            // password means no encryption.
            compress = new CompressArchiveDelegate(items, new ArchiveProgressInfo(), null, gonePath, "zip", "Normal", null);
            Assert.Equal(SevenZipRT.CompressArchiveResult.Failed, await compress.CompressArchiveAsync());
            // A failed run leaves no partial zip file at the target path.
            Assert.False(File.Exists(gonePath));
        }

        [Fact]
        public async Task CancelDuringExtractionEndsItWithCancelAndAResetArchiveExtractsAgain()
        {
            string path = MakeZip("nested.zip");
            Archive archive = await Open(path);
            // Raised on the engine's thread at the first bytes written.
            archive.OnStartExtract += archive.Cancel;

            string output = Path.Combine(root, "cancelled");
            // The run stops with Cancel before the last entry, src/lib/util.cs, is written.
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Cancel, await archive.ExtractAsync(null, output, Plain()));
            Assert.False(File.Exists(Path.Combine(output, "src", "lib", "util.cs")));

            // After ResetCancelState the same Archive instance extracts every file.
            archive.ResetCancelState();
            string again = Path.Combine(root, "again");
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Success, await archive.ExtractAsync(null, again, Plain()));
            AssertExtracted(again);
        }

        [Fact]
        public async Task CancelAllOfTheProgressListCancelsEveryArchiveInIt()
        {
            string path = MakeZip("nested.zip");
            Archive first = await Open(path);
            Archive second = await Open(path);
            // Each ArchiveProgressInfo added to the list carries the Archive it reports on.
            ProgressInfoViewModel list = new ProgressInfoViewModel();
            list.AddProgressInfo(new ArchiveProgressInfo { Archive = first, SrcRootFolder = "nested.zip" });
            list.AddProgressInfo(new ArchiveProgressInfo { Archive = second, SrcRootFolder = "nested.zip" });

            // The click handler is called directly with a null sender and null arguments, so no UI
            // is needed. It cancels both archives before either starts, and each later
            // ExtractAsync returns Cancel.
            list.BtnCancel_Click(null, null);

            Assert.Equal(SevenZipRT.ExtractArchiveResult.Cancel, await first.ExtractAsync(null, Path.Combine(root, "1"), Plain()));
            Assert.Equal(SevenZipRT.ExtractArchiveResult.Cancel, await second.ExtractAsync(null, Path.Combine(root, "2"), Plain()));
        }
    }
}
