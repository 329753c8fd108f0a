/*
 * Names connection lifecycle states, numbered 0 through 6, with Closed as the default value.
 */
namespace Interop
{
    public enum ConnectionState
    {
        Closed = 0,
        Opening = 1,
        Open = 2,
        Reconnecting = 3,
        Closing = 4,
        Faulted = 5,
        Disposed = 6,
    }
}
