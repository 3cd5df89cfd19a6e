using System;
using System.IO;

namespace TALTEMEX
{
    /// <summary>
    /// Structure for the event args of a scan operation's events, namely <see cref="ScanEventType.Scanned"/>.
    /// </summary>
    public struct ScanEventArgs : IEquatable<ScanEventArgs>
    {
        /// <summary>
        /// The event type.
        /// </summary>
        public ScanEventType EventType;

        /// <summary>
        /// The file system object found directly under the caller-specified root directory.
        /// </summary>
        public string Path;

        /// <summary>
        /// Constructor only initializes <see cref="EventType"/> and <see cref="Path"/>.
        /// </summary>
        /// <param name="eventType">The event type, same as <see cref="EventType"/>.</param>
        /// <param name="path">The file system object path, same as <see cref="Path"/>.</param>
        public ScanEventArgs(ScanEventType eventType, string path)
        {
            EventType = eventType;
            Path = path;
        }

        public static bool operator ==(ScanEventArgs x, ScanEventArgs y)
        {
            // String == compares path text ordinally and case-sensitively, so two paths that
            // differ only in letter case are not equal.
            return x.EventType == y.EventType && x.Path == y.Path;
        }

        public static bool operator !=(ScanEventArgs x, ScanEventArgs y)
        {
            return !(x == y);
        }

        public bool Equals(ScanEventArgs other)
        {
            return this == other;
        }

        public override bool Equals(object obj)
        {
            // Null and objects of any other type are never equal.
            if (obj is ScanEventArgs)
            {
                ScanEventArgs other = (ScanEventArgs)obj;
                return this == other;
            }
            else
            {
                return false;
            }
        }

        public override int GetHashCode()
        {
            // A null Path hashes as 0, which matches == treating two null paths as equal, so equal
            // events always share a hash code.
            return (EventType.GetHashCode() ^ (Path?.GetHashCode() ?? 0));
        }
    }
}
