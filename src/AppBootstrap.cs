namespace Interop
{
    /// <summary>
    /// Start-up hook that Program.Main runs first; the program needs nothing set up here.
    /// </summary>
    internal static class AppBootstrap
    {
        public static void Initialize()
        {
        }
    }
}
