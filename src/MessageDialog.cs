using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using System.Runtime.CompilerServices;

namespace Interop
{
    internal sealed class MessageDialog : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label messageLabel;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Button cancelButton;

        private System.ComponentModel.IContainer components = null;

        internal string MessageText = StringResources.GetString(50283);

        public MessageDialog()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                if (components != null) components.Dispose();

            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.messageLabel = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            this.messageLabel.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.messageLabel.Location = new System.Drawing.Point(12, 9);
            this.messageLabel.Name = StringResources.GetString(49149);
            this.messageLabel.Size = new System.Drawing.Size(624, 158);
            this.messageLabel.TabIndex = 0;
            this.messageLabel.Text = StringResources.GetString(2126);
            this.messageLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.okButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.okButton.Location = new System.Drawing.Point(133, 181);
            this.okButton.Name = StringResources.GetString(49164);
            this.okButton.Size = new System.Drawing.Size(378, 43);
            this.okButton.TabIndex = 1;
            this.okButton.Text = StringResources.GetString(49177);
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.cancelButton.Location = new System.Drawing.Point(133, 230);
            this.cancelButton.Name = StringResources.GetString(49274);
            this.cancelButton.Size = new System.Drawing.Size(378, 43);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = StringResources.GetString(49285);
            this.AcceptButton = this.okButton;
            this.Font = System.Drawing.SystemFonts.DefaultFont;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(648, 285);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.messageLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(49352);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(49403);
            this.Load += new System.EventHandler(this.MessageDialog_Load);
            this.ResumeLayout(false);
        }

        private void MessageDialog_Load(object sender, System.EventArgs e)
        {
            string labelFormat =
                StringResources.GetString(49448);
            // Load runs after the caller sets Message, so the text placed here and in the title
            // reflects the final value and replaces the designer text.
            this.messageLabel.Text = string.Format(labelFormat, MessageText);

            string titleFormat = StringResources.GetString(50080);
            this.Text = string.Format(titleFormat, MessageText);

            // Button images are optional. If either fails to load, the buttons keep text only and
            // the dialog still opens.
            try
            {
                this.okButton.Image = Image.FromFile(StringResources.GetString(50159));

                this.cancelButton.Image = Image.FromFile(StringResources.GetString(50222));
            }
            catch
            {
            }
        }


        [SpecialName]
        public string Message()
        {
            return this.MessageText;
        }

        [SpecialName]
        public void Message(string text)
        {
            MessageText = text;
        }

        /// <summary>
        /// Returns true only when the dialog closed as OK. Enter, the default button, counts as OK.
        /// Esc, the Cancel button or closing the window count as not confirmed.
        /// </summary>
        public bool ShowConfirm(System.Windows.Forms.IWin32Window owner)
        {
            DialogResult result =
                this.ShowDialog(owner);

            return this.DialogResult == DialogResult.OK;
        }
    }
}
