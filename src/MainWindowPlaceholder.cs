// Placeholder for the main window, which is not in the build yet (issue 9): only the Dispatch that
// FileLockPoller calls, handing on to a callback, and the GetInstance that the activation dialog
// opens after a successful activation (a plain form). It goes, with its Compile line, when the main
// window (its Dispatch is in Licensing/DicomExportForm.cs) joins the build.
namespace Interop
{
    public sealed partial class DicomExportForm : System.Windows.Forms.Form
    {
        internal OptionsCallback Client;

        private static DicomExportForm instance;

        public static DicomExportForm GetInstance() => instance ??= new DicomExportForm();

        public void Dispatch(int action, params string[] args)
        {
            Client(action, args);
        }
    }
}
