using System;

namespace Interop
{
    /// <summary>
    /// Plain mutable record for one file; all fields are public and unchecked.
    /// </summary>
    public sealed class FileEntryInfo
    {
        public string Name;
        public string Path;
        public ToggleState Kind;
        public long Size;
        public long CreationTime;
        public long LastAccessTime;
        public LogLevel Attributes;
        public long LastWriteTime;
        public long Ordinal;
        public long Revision;
        public long Flags;
        public long Depth;
        public long Offset;
        public long Limit;
    }
}
