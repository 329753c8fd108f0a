namespace Interop
{
    /// <summary>
    /// State of one step of a job as its INI file stores it (a number).
    /// </summary>
    public enum ItemStatus
    {
        Default = 0,
        Success = 1,
        Failure = 2,
    }
}
