namespace Interop
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;

    public sealed partial class DashboardPanel : System.Windows.Forms.UserControl
    {
        private void OnEraseCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.statusLabel.Text = StringResources.GetString(32806);
            }
            else
            {
                this.statusLabel.Text = StringResources.GetString(32857);
            }
            // Progress resets on both success and failure so the next job starts from zero.
            this.progressBar.Value = 0;
            // Clearing this flag before enabling controls lets OnTabSelecting allow tab changes
            // again.
            this.isWorking = false;
            this.SetControlsEnabled(true);
        }

        private void OnTabSelecting(object sender, System.Windows.Forms.TabControlCancelEventArgs e)
        {
            // A switch is refused while either a job runs or a burn window holds the lock.
            if (this.tabSwitchLocked || this.isWorking)
            {
                e.Cancel = true;
            }
        }

        private void OnVerificationChanged(object sender, System.EventArgs e)
        {
            // The three entries are the verification levels in VerificationLevel order.
            this.selectedVerification = (VerificationLevel)this.verificationCombo.SelectedIndex;
        }

        protected override void Dispose(bool disposing)
        {
            // Native objects are released on an explicit Dispose only (the finalizer path must not
            // touch other managed objects), before the child controls are disposed, while the
            // combo's items are still readable. Recorders that are not COM objects
            // hold nothing to release.
            if (disposing && this.recorderCombo != null && !this.recorderCombo.IsDisposed)
            {
                foreach (IMAPI2.Interop.IDiscRecorder2 item in this.recorderCombo.Items)
                {
                    if (item != null && Marshal.IsComObject(item))
                    {
                        Marshal.ReleaseComObject(item);
                    }
                }
            }
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
