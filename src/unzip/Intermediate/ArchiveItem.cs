/*
 * Holds the metadata of one archive entry: size, three timestamps, its path inside the archive,
 * the path of the archive it came from, whether it is a folder, and optional storage file and
 * folder handles. The constructor sets every field and the properties read and write them
 * directly.
 */
using log4net;
using SevenZipRT;
using System;
using System.Runtime.InteropServices;
using unzip.Utility;

namespace unzip.Intermediate
{
    class ArchiveItem
    {
        /// <summary>
        /// Identifier passed in by the creator; the class neither generates nor checks it.
        /// </summary>
        private Guid guid;        //GUID
        private ulong size;       //文件大小
        private DateTimeOffset createTime;  //创建时间:示例"2014年2月5日 12:55:20"
        private DateTimeOffset modifyTime;  //修改时间
        private DateTimeOffset lastAccessTime;  //最后访问时间
        private string inArchivePath;    //在压缩包中的路径
        private string originfullPath;   //原压缩包所在路径
        private bool isDir;      //是否文件夹
        /// <summary>
        /// Both handles are kept as passed in; nothing ties them to isDir, and either may be null.
        /// </summary>
        private Windows.Storage.StorageFile storageFile;
        private Windows.Storage.StorageFolder storageFolder;

        /// <summary>
        /// Copies each argument into its field with no checks, so null strings and handles are
        /// accepted.
        /// </summary>
        public ArchiveItem(Guid guid, ulong size, DateTimeOffset createTime, DateTimeOffset modifyTime, DateTimeOffset lastAccessTime, string inArchivePath, string originfullPath, bool isDir, Windows.Storage.StorageFile storageFile, Windows.Storage.StorageFolder storageFolder)
        {
            this.guid = guid;
            this.size = size;
            this.createTime = createTime;
            this.modifyTime = modifyTime;
            this.lastAccessTime = lastAccessTime;
            this.inArchivePath = inArchivePath;
            this.originfullPath = originfullPath;
            this.isDir = isDir;
            this.storageFile = storageFile;
            this.storageFolder = storageFolder;
        }
        /// <summary>
        /// Every property has a public setter, so any value can change after construction.
        /// </summary>
        public Guid Guid { get => guid; set => guid = value; }
        public ulong Size { get => size; set => size = value; }
        public DateTimeOffset CreateTime { get => createTime; set => createTime = value; }
        public DateTimeOffset ModifyTime { get => modifyTime; set => modifyTime = value; }
        public DateTimeOffset LastAccessTime { get => lastAccessTime; set => lastAccessTime = value; }
        public string InArchivePath { get => inArchivePath; set => inArchivePath = value; }
        public string OriginfullPath { get => originfullPath; set => originfullPath = value; }
        public bool IsDir { get => isDir; set => isDir = value; }
        public Windows.Storage.StorageFile StorageFile { get => storageFile; set => storageFile = value; }
        public Windows.Storage.StorageFolder StorageFolder { get => storageFolder; set => storageFolder = value; }
    }
}
