namespace Interop
{
    /// <summary>
    /// Higher values mean more severe; Silent is zero, below Trace.
    /// </summary>
    public enum LogLevel
    {
        Silent = 0,
        Trace = 1,
        Debug = 2,
        Info = 3,
        Notice = 4,
        Warning = 5,
        Error = 6,
        Critical = 7,
    }
}
