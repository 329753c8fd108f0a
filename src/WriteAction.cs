namespace Interop
{
    /// <summary>
    /// The step that a disc write is at, as its progress reports it (by number).
    /// </summary>
    public enum WriteAction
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
