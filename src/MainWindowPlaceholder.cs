// Placeholder for the main window, which is not in the build yet (issue 9): only the Dispatch that
// FileLockPoller calls, handing on to a callback. It goes, with its Compile line, when the main
// window (its Dispatch is in Licensing/DicomExportForm.cs) joins the build.
namespace Interop
{
    public sealed partial class DicomExportForm
    {
        internal OptionsCallback Client;

        public void Dispatch(int action, params string[] args)
        {
            Client(action, args);
        }
    }
}
