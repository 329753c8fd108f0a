/*
 * Names job stage states, numbered 0 through 8; the default value is Idle.
 */
namespace Interop
{
    public enum JobStageStatus
    {
        Idle = 0,
        Starting = 1,
        Running = 2,
        Paused = 3,
        Stopping = 4,
        Stopped = 5,
        Failed = 6,
        Retrying = 7,
        Cancelled = 8,
    }
}
