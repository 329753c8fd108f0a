using System;
using System.Collections.Generic;

namespace Interop
{
    /// <summary>
    /// A device that a ProbeBase found: the probe that made it, its SetupAPI data, its device
    /// interface path and its index in the enumeration.
    /// </summary>
    public class NodeBase : IComparable
    {
        internal ProbeBase m_Probe;
        internal NativeMethods.SP_DEVINFO_DATA m_Data;
        internal int m_Index;
        private String m_DevicePath;

        internal NodeBase(ProbeBase probe, NativeMethods.SP_DEVINFO_DATA data, String devicePath, Int32 index)
        {
            this.m_Probe = probe;
            this.m_Data = data;
            this.m_DevicePath = devicePath;
            this.m_Index = index;
        }

        public String DevicePath
        {
            get { return this.m_DevicePath; }
        }

        /// <summary>
        /// A plain device has no descendants, so nothing under it matches.
        /// </summary>
        public virtual Boolean HasMatchingDescendant
        {
            get { return false; }
        }

        public virtual List<NodeBase> GetDescendants
        {
            get { return new List<NodeBase>(); }
        }

        public virtual int CompareTo(Object obj)
        {
            NodeBase di = obj as NodeBase;
            if (null == di)
            { throw new ArgumentNullException(); }
            return String.Compare(this.DevicePath, di.DevicePath);
        }
    }
}
