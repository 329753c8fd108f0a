using System;

namespace Interop
{
    /// <summary>
    /// One progress report of a disc write, as a plain record; all fields are public and unchecked.
    /// </summary>
    public sealed class BurnProgress
    {
        public string RecorderId;
        public string Path;
        public ToggleState Kind;
        public long ElapsedTime;
        public long RemainingTime;
        public long TotalTime;
        public WriteAction CurrentAction;
        public long StartLba;
        public long SectorCount;
        public long LastReadLba;
        public long LastWrittenLba;
        public long TotalSystemBuffer;
        public long UsedSystemBuffer;
        public long FreeSystemBuffer;
    }
}
