// Stand-in for the SevenZipRT component (a WinRT wrapper of 7-Zip that is not available): it does
// the work with SharpCompress (read) and SharpZipLib (write zip). This file holds the result enums,
// event arguments and option classes the app passes to and gets from SevenZipProxy.
using System;

namespace SevenZipRT
{
    /// <summary>
    /// The first members repeat unzip.Intermediate.ExtractArchiveResult in the same order, so the
    /// two copies share values; the members only this copy has come after them.
    /// </summary>
    public enum ExtractArchiveResult
    {
        Success,
        WrongPassword,
        NeedPassword,
        Cancel,
        InvalidParameter,
        CreateFileFailed,
        CreateDirFailed,
        ExtractArchiveFailed,
        FileExisted,
        SystemError,
        OutputFolderInvalid,
        OutputFolderPathEmpty,
        ArchiveObjectHasReleased,
        ExtractArchiveDeleInvalid,
        ParentFolderInvalid,
        None,
        OpenArchiveNeedPassword,
        OpenArchiverSuccess
    }

    /// <summary>Same members and order as unzip.Intermediate.OpenArchiveResult.</summary>
    public enum OpenArchiveResult
    {
        Success,
        NeedPassword,
        Cancel,
        InvalidParameter,
        LoadLibraryFailed,
        CreateObjectFailed,
        OpenArchiveFailed,
        SystemError
    }

    /// <summary>Same members and order as unzip.Intermediate.CompressArchiveResult.</summary>
    public enum CompressArchiveResult
    {
        Success,
        Cancel,
        InvalidParameter,
        CreateFileFailed,
        CreateDirFailed,
        UnSupportFormat,
        LoadLibraryFailed,
        Failed
    }

    public enum DecompressEventType
    {
        OnStartWithTotal,
        OnProgress,
        OnFileDone,
        OnCheckBreak,
        OnDone
    }

    public enum CompressEventType
    {
        OnStart,
        OnFileDone,
        OnDone,
        OnStartWithTotal,
        OnProgress,
        OnCheckBreak
    }

    /// <summary>
    /// Size is the total byte count on OnStartWithTotal and the cumulative count on OnProgress.
    /// SrcFileName is the file just written on OnFileDone and the output folder on OnDone.
    /// </summary>
    public class DecompressEventArgs : EventArgs
    {
        public DecompressEventType EventType { get; set; }
        public ulong Size { get; set; }
        public string SrcFileName { get; set; }
    }

    /// <summary>
    /// Size as for DecompressEventArgs. SrcFileName is the source file just added on OnFileDone and
    /// the archive written on OnDone.
    /// </summary>
    public class CompressEventArgs : EventArgs
    {
        public CompressEventType EventType { get; set; }
        public ulong Size { get; set; }
        public string SrcFileName { get; set; }
    }

    /// <summary>A file or folder on disk and the path it gets inside the archive.</summary>
    public class CompressInfo
    {
        public string OriginfullPath { get; set; }
        public string InArchivePath { get; set; }
    }

    /// <summary>
    /// What to do when an output already exists: auto rename wins over overwrite, and with neither
    /// the extraction reports FileExisted. IsNeedCreateParentFolder is kept but not acted on.
    /// </summary>
    public class CustomConfigInfo
    {
        public bool IsNeedCreateParentFolder { get; set; }
        public bool IsOverWriteMode { get; set; }
        public bool IsNeedAutoRename { get; set; }
    }
}
