using System;
using System.Collections.Generic;

namespace Interop
{
    /// <summary>
    /// The physical disks present, in the order SetupAPI lists the disk interface class.
    /// </summary>
    public sealed class PhysicalDiskTree : ProbeBase
    {
        public List<NodeBase> Nodes;

        public PhysicalDiskTree()
            : base(new Guid("53f56307-b6bf-11d0-94f2-00a0c91efb8b"))
        {
            this.Nodes = new List<NodeBase>(this.GetNodes());
        }
    }
}
