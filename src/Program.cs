/*
 * Starts the desktop application: it makes the process DPI aware, kills one other process with the
 * same name, then checks a license built from a resource string and opens either the activation
 * form or the export form.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace Interop
{
    static class AppLauncher
    {
        [DllImport("user32.dll", EntryPoint = "SetProcessDPIAware")]
        static extern bool SetProcessDPIAware();

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            AppBootstrap.Initialize();
            // SetProcessDPIAware exists in user32 only from Windows major version 6, so older
            // systems skip the call.
            if (Environment.OSVersion.Version.Major >= 6)
                SetProcessDPIAware();

            // Both calls must run before any form is created.
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Close another running instance of the application, if any
            System.Diagnostics.Process[] otherInstances = System.Diagnostics.Process.GetProcesses();
            foreach (var process in otherInstances)
            {
                // Matching by name but not Id keeps this process alive; the break means at most
                // one other instance is killed.
                if (process.Id != System.Diagnostics.Process.GetCurrentProcess().Id
                    && process.ProcessName == System.Diagnostics.Process.GetCurrentProcess().ProcessName)
                {
                    process.Kill();
                    break;
                }
            }

            BinaryEncoder license = new BinaryEncoder();
            string payload = StringResources.GetString(6453);
            license.SetPayload(payload);
            license.SetStorageMode(StatusCode.Running);

            // The export form opens only when loading succeeds, the status is zero and the
            // registry key from resource 4685 is absent.
            if (!license.Load())
            {
                Application.Run(new LicenseActivationForm());
            }
            else if (license.GetStatus() != 0)
            {
                Application.Run(new LicenseActivationForm());
            }
            else if (license.RegistryKeyExists(StringResources.GetString(4685)))
            {
                Application.Run(new LicenseActivationForm());
            }
            else
            {
                Application.Run(DicomExportForm.Create());
            }
        }
    }
}
