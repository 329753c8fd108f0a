using System;

namespace Interop
{
    internal sealed class StatusEventArgs : EventArgs
    {
    }
}
