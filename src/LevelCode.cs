namespace Interop
{
    /// <summary>
    /// A job's style code as its INI file stores it; shown by its number.
    /// </summary>
    public enum LevelCode : uint
    {
    }
}
