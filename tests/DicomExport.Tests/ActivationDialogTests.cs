using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Interop;
using Xunit;
using static DicomExport.Tests.MainWindowSetup;

namespace DicomExport.Tests
{
    /// <summary>
    /// The activation dialog as Program.Main opens it when no valid licence is stored. No valid
    /// key exists here, so every activation is refused.
    /// </summary>
    public class ActivationDialogTests
    {
        private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;

        private sealed class Session
        {
            public readonly List<string> Messages = new List<string>();
            public Exception Error;
            public bool Exited;
            public string MachineCode;
        }

        /// <summary>
        /// Runs the dialog with Application.Run on its own thread, does the user's steps once it
        /// shows, answers each message box with the given answer and records its text. The session
        /// ends when the dialog exits by itself (Application.Exit) or after the steps.
        /// </summary>
        private static Session Run(Action<Form> steps, DialogResult answer = DialogResult.OK)
        {
            var session = new Session();
            var thread = new Thread(() =>
            {
                var form = new LicenseActivationForm();
                var answerer = new System.Windows.Forms.Timer { Interval = 100 };
                answerer.Tick += (o, e) =>
                {
                    foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                    {
                        session.Messages.Add(Field<string>(box, "msgbox_text"));
                        box.DialogResult = answer;
                    }
                };
                form.Shown += (o, e) =>
                {
                    answerer.Start();
                    try
                    {
                        session.MachineCode = Field<TextBox>(form, "txtMachineCode").Text;
                        steps(form);
                    }
                    catch (Exception ex)
                    {
                        session.Error = ex;
                    }
                    if (!form.IsDisposed) form.Close();
                };
                Application.Run(form);
                session.Exited = form.IsDisposed;
                answerer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(60000));
            Assert.Null(session.Error);
            return session;
        }

        private static void Click(Form form, string button) => Field<Button>(form, button).PerformClick();

        private static void Type(Form form, string box, string text) => Field<TextBox>(form, box).Text = text;

        [Fact]
        public void ShowsThisMachinesCode()
        {
            var session = Run(form => { });
            Assert.False(string.IsNullOrEmpty(session.MachineCode));
            Assert.Equal(session.MachineCode, Run(form => { }).MachineCode);
        }

        [Fact]
        public void ActivationByKeyOrLicenceTextIsRefused()
        {
            var session = Run(form =>
            {
                Click(form, "btnActivate");
                Type(form, "txtActivationKey", "  some key  ");
                Click(form, "btnActivate");
                Type(form, "txtLicenseText", "a pasted\r\nlicence text");
                Click(form, "btnActivateLicenseText");
                Assert.True(form.Visible);
            });
            Assert.Equal(new[] { "4755", "4812Read4883", "4812Read4883" }, session.Messages);
        }

        [Fact]
        public void OnlineActivationFailsAndExits()
        {
            Assert.Equal(new[] { "4755" }, Run(form => Click(form, "btnOnlineActivate")).Messages);
            var session = Run(form =>
            {
                Type(form, "txtSerialNumber", "AAAAAAAAAAAAAAAAAA AAAAAAAAAAAAAAAAAA");
                Click(form, "btnOnlineActivate");
            });
            Assert.Equal(new[] { "5144Alternate5207Read5284" }, session.Messages);
            Assert.True(session.Exited);
        }

        [Fact]
        public void CheckLicenceAsksThenRefusesAndStartShowsDialogAgain()
        {
            string marker = StringResources.GetString(4685);
            Assert.Equal(new[] { "4246" }, Run(form => Click(form, "btnCheckLicenseText")).Messages);
            Action<Form> check = form =>
            {
                Type(form, "txtLicenseText", "a pasted licence text");
                Click(form, "btnCheckLicenseText");
            };
            Assert.Equal(new[] { "4365" }, Run(check, DialogResult.No).Messages);
            Assert.Equal(new[] { "4365", "4559Read4646" }, Run(check, DialogResult.Yes).Messages);
            var start = new BinaryEncoder();
            start.SetPayload(StringResources.GetString(6453));
            start.SetStorageMode(StatusCode.Running);
            Assert.False(start.RegistryKeyExists(marker));
            Assert.False(start.Load());
        }

        /// <summary>
        /// Mono's shell start finds xdg-open here but does not start it, so Process.Start fails:
        /// the first link swallows that, the other two let it through as the code is written.
        /// </summary>
        [Fact]
        public void LinksStartTheirTargetsOrFailAsTheCodeHandlesIt()
        {
            var errors = new List<Exception>();
            Run(form =>
            {
                foreach (string link in new[] { "linkLabel1", "linkLabel2", "linkLabel3" })
                {
                    var label = Field<LinkLabel>(form, link);
                    try
                    {
                        typeof(LinkLabel).GetMethod("OnLinkClicked", Private).Invoke(label, new object[] { new LinkLabelLinkClickedEventArgs(label.Links[0]) });
                        errors.Add(null);
                    }
                    catch (TargetInvocationException ex)
                    {
                        errors.Add(ex.InnerException);
                    }
                }
            });
            Assert.Null(errors[0]);
            Assert.IsType<System.ComponentModel.Win32Exception>(errors[1]);
            Assert.IsType<System.ComponentModel.Win32Exception>(errors[2]);
        }

        /// <summary>
        /// Behind the licence check, the main window's licence menu entry opens this dialog.
        /// </summary>
        [Fact]
        public void MainWindowLicenceEntryOpensTheDialog()
        {
            string ini = System.IO.Path.Combine(System.IO.Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".ini");
            string current = Environment.CurrentDirectory;
            DicomExportForm window = DicomExportForm.Create();
            window.folderPath = ini;
            window.Show();
            Application.DoEvents();
            Form opened = null;
            var closer = new System.Windows.Forms.Timer { Interval = 100 };
            closer.Tick += (o, e) =>
            {
                opened = Application.OpenForms.OfType<LicenseActivationForm>().FirstOrDefault();
                if (opened != null) opened.Close();
            };
            try
            {
                closer.Start();
                window.MainMenuStrip.Items[1].PerformClick();
                Assert.NotNull(opened);
            }
            finally
            {
                closer.Dispose();
                window.Close();
                Environment.CurrentDirectory = current;
                System.IO.File.Delete(ini);
            }
        }
    }
}
