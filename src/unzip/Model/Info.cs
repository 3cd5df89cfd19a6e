/*
 * Describes one row in a file listing, either a file or a folder, with its name, dates, size and
 * path. Name and the size text are normalised on read, so callers get empty strings rather than
 * null, and folders show no size at all.
 */
using System;

namespace unzip.Model
{
    public class Info
    {
        private string name;
        private string displaySize;
        /// <summary>
        /// Sort key used by SortById in FileInfoViewModel.
        /// </summary>
        public uint ID { get; set; }
        public string Name
        {
            get
            {
                if (!string.IsNullOrEmpty(name))
                {
                    return name;
                }
                return "";
            }
            set
            {
                name = value;
            }
        }
        public string ModifyDate { get; set; }

        public DateTimeOffset ModifyDateTimeOffset { get; set; }

        public DateTimeOffset LastAccessDateTimeOffset { get; set; }

        public DateTimeOffset CreateDateTimeOffset { get; set; }

        /// <summary>
        /// Follows the same rules as DisplaySize but without the unit: a folder gives "", and an
        /// unset size gives "0".
        /// </summary>
        public string getSize()
        {
            if (IsFolder)
            {
                return "";
            }
            if (!string.IsNullOrEmpty(displaySize))
            {
                return displaySize;
            }
            return "0";
        }

        /// <summary>
        /// Numeric size used by SortBySize, set separately from the display text that the
        /// DisplaySize setter stores.
        /// </summary>
        public ulong Size { get; set; }

        public string DisplaySize
        {
            get
            {
                if (IsFolder)
                {
                    return "";
                }
                else
                {
                    if (!string.IsNullOrEmpty(displaySize))
                    {
                        // The stored text is taken to be in kilobytes already, so "12" reads back
                        // as "12KB".
                        return displaySize + "KB";
                    }
                    return "0KB";
                }
            }
            set
            {
                displaySize = value;
            }
        }
        public string FullPath
        { get; set; }

        public string ParentPath { get; set; }

        /// <summary>
        /// IsFolder and IsFile are independent flags, and only IsFolder affects the size text.
        /// </summary>
        public bool IsFolder { get; set; }
        public bool IsFile { get; set; }

        public Info()
        {
            name = string.Empty;
            ModifyDate = string.Empty;
            displaySize = string.Empty;
        }
    }
}
