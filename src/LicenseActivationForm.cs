/*
 * Runs a license activation dialog with three routes: an activation key, an online request keyed
 * by serial number, and a pasted license text shown beside this machine's code. Each route builds
 * a BinaryEncoder around the shared passphrase, sets storage mode to Running and reads
 * GetLastResult, and only a result of Features.None lets the flow go on. The key and online routes
 * then save the encoder, hide this form and show the DicomExportForm instance. The check route
 * instead calls two other encoder methods and exits the application.
 */
namespace Interop
{
    using System;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;

    public sealed class LicenseActivationForm : KryptonForm
    {
        private Label lblActivationKey;
        private TextBox txtActivationKey;
        private Button btnActivate;
        private Button btnOnlineActivate;
        private TextBox txtSerialNumber;
        private Label lblSerialNumber;
        private LinkLabel linkLabel1;
        private LinkLabel linkLabel2;
        private GroupBox grpManualActivation;
        private Label lblMachineCode;
        private TextBox txtMachineCode;
        private Button btnActivateLicenseText;
        private Label lblLicenseText;
        private TextBox txtLicenseText;
        private LinkLabel linkLabel3;
        private Button btnCheckLicenseText;
        /// <summary>
        /// Every BinaryEncoder built here uses this one value, including the one that produces the
        /// machine code, so all routes must agree on it.
        /// </summary>
        private string passphrase = StringResources.GetString(6453);
        private IContainer components = null;
        public LicenseActivationForm()
        {
            this.InitializeComponent();
        }
        private void LicenseActivationForm_Load(object sender, EventArgs e)
        {
            // Runs on Load, after InitializeComponent has created the box. Activate later compares
            // this text, so that check assumes Load has already run.
            this.txtMachineCode.Text = new BinaryEncoder(this.passphrase).GetMachineCode();
        }
        private void btnActivate_Click(object sender, EventArgs e)
        {
            this.Activate(this.txtActivationKey.Text.Trim());
        }
        private void btnCheckLicenseText_Click(object sender, EventArgs e)
        {
            this.CheckLicense(this.txtLicenseText.Text.Trim());
        }
        /// <summary>
        /// Input is trimmed by the caller, so whitespace-only text counts as empty and stops here
        /// with a message. A No answer to the confirmation returns before any encoder is built.
        /// </summary>
        private void CheckLicense(string licenseText)
        {
            if (licenseText == "")
            {
                MessageBox.Show(StringResources.GetString(4246));
                return;
            }
            if (MessageBox.Show(StringResources.GetString(4365), "", MessageBoxButtons.YesNo) == DialogResult.No) return;
            BinaryEncoder encoder = new BinaryEncoder(licenseText, this.passphrase);
            encoder.SetStorageMode(StatusCode.Running);
            Features result = encoder.GetLastResult();
            if (result != Features.None)
            {
                MessageBox.Show(StringResources.GetString(4559) + result + StringResources.GetString(4646));
            }
            else
            {
                // Reached only when the result is None. After these two calls the whole
                // application exits instead of opening DicomExportForm.
                encoder.HasRegistryKeyViaStore(StringResources.GetString(4685));
                encoder.GetStoredSecretIfValid();
                MessageBox.Show(StringResources.GetString(4688));
                Application.Exit();
            }
        }
        /// <summary>
        /// Serves both the activation-key button and the license-text Activate button. Empty input
        /// only shows a message.
        /// </summary>
        private void Activate(string key)
        {
            if (key == "")
            {
                MessageBox.Show(StringResources.GetString(4755));
            }
            else
            {
                BinaryEncoder encoder = new BinaryEncoder(key, this.passphrase);
                encoder.SetStorageMode(StatusCode.Running);
                Features result = encoder.GetLastResult();
                if (result != Features.None)
                {
                    // Any non-None result is placed between two resource strings, and nothing is
                    // saved.
                    MessageBox.Show(StringResources.GetString(4812) + result + StringResources.GetString(4883));
                }
                else if (encoder.RegistryKeyExists(StringResources.GetString(4685)) && !(this.txtMachineCode.Text == StringResources.GetString(4888)))
                {
                    MessageBox.Show(StringResources.GetString(4937));
                }
                else
                {
                    // Activation is refused when the named registry key already exists, unless the
                    // machine code box holds one specific resource string. In that case this save
                    // branch still runs.
                    this.Hide();
                    encoder.Save();
                    MessageBox.Show(StringResources.GetString(5010));
                    DicomExportForm.GetInstance().Show();
                }
            }
        }
        private void btnActivateLicenseText_Click(object sender, EventArgs e)
        {
            this.Activate(this.txtLicenseText.Text.Trim());
        }
        private void btnOnlineActivate_Click(object sender, EventArgs e)
        {
            if (this.txtSerialNumber.Text.Trim().Length == 0)
            {
                MessageBox.Show(StringResources.GetString(4755));
            }
            else
            {
                // Unlike the other routes, the encoder starts empty and receives the passphrase
                // through SetPayload, followed by storage mode and LicensedTo before the request.
                BinaryEncoder encoder = new BinaryEncoder();
                string serialNumber = this.txtSerialNumber.Text.Trim();
                string licensedTo = StringResources.GetString(5073);
                encoder.SetPayload(this.passphrase);
                encoder.SetStorageMode(StatusCode.Running);
                encoder.LicensedTo = licensedTo;
                ChoiceMode activation = encoder.RequestActivation(serialNumber);
                Features result = encoder.GetLastResult();
                // The non-short-circuit & evaluates both comparisons, and both must hold.
                // Otherwise a message carrying both values is shown and the application exits.
                if (activation == ChoiceMode.Default & result == Features.None)
                {
                    encoder.Save();
                    this.Hide();
                    DicomExportForm.GetInstance().Show();
                }
                else
                {
                    MessageBox.Show(StringResources.GetString(5144) + activation + StringResources.GetString(5207) + result + StringResources.GetString(5284));
                    Application.Exit();
                }
            }
        }
        private void linkLabel1_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                // Any exception from starting this process is swallowed. The handlers for
                // linkLabel2 and linkLabel3 have no catch, so their failures escape the event
                // handler.
                Process.Start(StringResources.GetString(5365));
            }
            catch
            {
            }
        }
        private void linkLabel2_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringResources.GetString(5478));
        }
        private void linkLabel3_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            Process.Start(StringResources.GetString(5539));
        }
        protected override void Dispose(bool disposing)
        {
            // components stays null unless something assigns it, so the guard skips disposal in
            // that case. Base disposal runs every time.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Control names, captions, the font family and the icon resource key all come from
        /// StringResources. The group box holds the machine code, the license text and both of its
        /// buttons.
        /// </summary>
        private void InitializeComponent()
        {
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(LicenseActivationForm));
            this.lblActivationKey = new global::System.Windows.Forms.Label();
            this.txtActivationKey = new global::System.Windows.Forms.TextBox();
            this.btnActivate = new global::System.Windows.Forms.Button();
            this.btnOnlineActivate = new global::System.Windows.Forms.Button();
            this.txtSerialNumber = new global::System.Windows.Forms.TextBox();
            this.lblSerialNumber = new global::System.Windows.Forms.Label();
            this.linkLabel1 = new global::System.Windows.Forms.LinkLabel();
            this.linkLabel2 = new global::System.Windows.Forms.LinkLabel();
            this.grpManualActivation = new global::System.Windows.Forms.GroupBox();
            this.btnActivateLicenseText = new global::System.Windows.Forms.Button();
            this.lblLicenseText = new global::System.Windows.Forms.Label();
            this.txtLicenseText = new global::System.Windows.Forms.TextBox();
            this.lblMachineCode = new global::System.Windows.Forms.Label();
            this.txtMachineCode = new global::System.Windows.Forms.TextBox();
            this.linkLabel3 = new global::System.Windows.Forms.LinkLabel();
            this.btnCheckLicenseText = new global::System.Windows.Forms.Button();
            this.grpManualActivation.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblActivationKey
            // 
            this.lblActivationKey.AutoSize = true;
            this.lblActivationKey.Font = new global::System.Drawing.Font(StringResources.GetString(5656), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblActivationKey.Location = new global::System.Drawing.Point(57, 41);
            this.lblActivationKey.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblActivationKey.Name = StringResources.GetString(2126);
            this.lblActivationKey.Size = new global::System.Drawing.Size(124, 17);
            this.lblActivationKey.TabIndex = 0;
            this.lblActivationKey.Text = StringResources.GetString(5697);
            // 
            // txtActivationKey
            // 
            this.txtActivationKey.Location = new global::System.Drawing.Point(199, 37);
            this.txtActivationKey.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtActivationKey.Name = StringResources.GetString(5732);
            this.txtActivationKey.Size = new global::System.Drawing.Size(349, 22);
            this.txtActivationKey.TabIndex = 1;
            // 
            // btnActivate
            // 
            this.btnActivate.Location = new global::System.Drawing.Point(559, 34);
            this.btnActivate.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnActivate.Name = StringResources.GetString(5749);
            this.btnActivate.Size = new global::System.Drawing.Size(100, 28);
            this.btnActivate.TabIndex = 2;
            this.btnActivate.Text = StringResources.GetString(5766);
            this.btnActivate.UseVisualStyleBackColor = true;
            this.btnActivate.Click += new global::System.EventHandler(this.btnActivate_Click);
            // 
            // btnOnlineActivate
            // 
            this.btnOnlineActivate.Location = new global::System.Drawing.Point(557, 89);
            this.btnOnlineActivate.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnOnlineActivate.Name = StringResources.GetString(5783);
            this.btnOnlineActivate.Size = new global::System.Drawing.Size(100, 28);
            this.btnOnlineActivate.TabIndex = 5;
            this.btnOnlineActivate.Text = StringResources.GetString(5766);
            this.btnOnlineActivate.UseVisualStyleBackColor = true;
            this.btnOnlineActivate.Click += new global::System.EventHandler(this.btnOnlineActivate_Click);
            // 
            // txtSerialNumber
            // 
            this.txtSerialNumber.Location = new global::System.Drawing.Point(197, 91);
            this.txtSerialNumber.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtSerialNumber.Name = StringResources.GetString(5804);
            this.txtSerialNumber.Size = new global::System.Drawing.Size(349, 22);
            this.txtSerialNumber.TabIndex = 4;
            // 
            // lblSerialNumber
            // 
            this.lblSerialNumber.AutoSize = true;
            this.lblSerialNumber.Font = new global::System.Drawing.Font(StringResources.GetString(5656), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSerialNumber.Location = new global::System.Drawing.Point(47, 86);
            this.lblSerialNumber.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSerialNumber.Name = StringResources.GetString(2073);
            this.lblSerialNumber.Size = new global::System.Drawing.Size(130, 34);
            this.lblSerialNumber.TabIndex = 3;
            this.lblSerialNumber.Text = StringResources.GetString(5825);
            this.lblSerialNumber.TextAlign = global::System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // linkLabel1
            // 
            this.linkLabel1.AutoSize = true;
            this.linkLabel1.Location = new global::System.Drawing.Point(275, 416);
            this.linkLabel1.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel1.Name = StringResources.GetString(5888);
            this.linkLabel1.Size = new global::System.Drawing.Size(105, 17);
            this.linkLabel1.TabIndex = 6;
            this.linkLabel1.TabStop = true;
            this.linkLabel1.Text = StringResources.GetString(5909);
            this.linkLabel1.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
            // 
            // linkLabel2
            // 
            this.linkLabel2.AutoSize = true;
            this.linkLabel2.Location = new global::System.Drawing.Point(25, 416);
            this.linkLabel2.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel2.Name = StringResources.GetString(5936);
            this.linkLabel2.Size = new global::System.Drawing.Size(134, 17);
            this.linkLabel2.TabIndex = 7;
            this.linkLabel2.TabStop = true;
            this.linkLabel2.Text = StringResources.GetString(5957);
            this.linkLabel2.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel2_LinkClicked);
            // 
            // grpManualActivation
            // 
            this.grpManualActivation.Controls.Add(this.btnCheckLicenseText);
            this.grpManualActivation.Controls.Add(this.btnActivateLicenseText);
            this.grpManualActivation.Controls.Add(this.lblLicenseText);
            this.grpManualActivation.Controls.Add(this.txtLicenseText);
            this.grpManualActivation.Controls.Add(this.lblMachineCode);
            this.grpManualActivation.Controls.Add(this.txtMachineCode);
            this.grpManualActivation.Location = new global::System.Drawing.Point(20, 155);
            this.grpManualActivation.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpManualActivation.Name = StringResources.GetString(2366);
            this.grpManualActivation.Padding = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.grpManualActivation.Size = new global::System.Drawing.Size(639, 255);
            this.grpManualActivation.TabIndex = 8;
            this.grpManualActivation.TabStop = false;
            this.grpManualActivation.Text = StringResources.GetString(5998);
            // 
            // btnActivateLicenseText
            // 
            this.btnActivateLicenseText.Location = new global::System.Drawing.Point(516, 209);
            this.btnActivateLicenseText.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.btnActivateLicenseText.Name = StringResources.GetString(6035);
            this.btnActivateLicenseText.Size = new global::System.Drawing.Size(100, 28);
            this.btnActivateLicenseText.TabIndex = 6;
            this.btnActivateLicenseText.Text = StringResources.GetString(5766);
            this.btnActivateLicenseText.UseVisualStyleBackColor = true;
            this.btnActivateLicenseText.Click += new global::System.EventHandler(this.btnActivateLicenseText_Click);
            // 
            // lblLicenseText
            // 
            this.lblLicenseText.AutoSize = true;
            this.lblLicenseText.Font = new global::System.Drawing.Font(StringResources.GetString(5656), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblLicenseText.Location = new global::System.Drawing.Point(41, 108);
            this.lblLicenseText.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblLicenseText.Name = StringResources.GetString(3232);
            this.lblLicenseText.Size = new global::System.Drawing.Size(94, 34);
            this.lblLicenseText.TabIndex = 5;
            this.lblLicenseText.Text = StringResources.GetString(6078);
            // 
            // txtLicenseText
            // 
            this.txtLicenseText.Location = new global::System.Drawing.Point(157, 81);
            this.txtLicenseText.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtLicenseText.Multiline = true;
            this.txtLicenseText.Name = StringResources.GetString(6131);
            this.txtLicenseText.Size = new global::System.Drawing.Size(459, 107);
            this.txtLicenseText.TabIndex = 4;
            // 
            // lblMachineCode
            // 
            this.lblMachineCode.AutoSize = true;
            this.lblMachineCode.Font = new global::System.Drawing.Font(StringResources.GetString(5656), 8.25F, global::System.Drawing.FontStyle.Bold, global::System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblMachineCode.Location = new global::System.Drawing.Point(8, 42);
            this.lblMachineCode.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMachineCode.Name = StringResources.GetString(2019);
            this.lblMachineCode.Size = new global::System.Drawing.Size(138, 17);
            this.lblMachineCode.TabIndex = 3;
            this.lblMachineCode.Text = StringResources.GetString(6166);
            // 
            // txtMachineCode
            // 
            this.txtMachineCode.Location = new global::System.Drawing.Point(157, 38);
            this.txtMachineCode.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.txtMachineCode.Name = StringResources.GetString(6203);
            this.txtMachineCode.ReadOnly = true;
            this.txtMachineCode.Size = new global::System.Drawing.Size(457, 22);
            this.txtMachineCode.TabIndex = 2;
            // 
            // linkLabel3
            // 
            this.linkLabel3.AutoSize = true;
            this.linkLabel3.Location = new global::System.Drawing.Point(468, 416);
            this.linkLabel3.Margin = new global::System.Windows.Forms.Padding(4, 0, 4, 0);
            this.linkLabel3.Name = StringResources.GetString(6232);
            this.linkLabel3.Size = new global::System.Drawing.Size(150, 17);
            this.linkLabel3.TabIndex = 9;
            this.linkLabel3.TabStop = true;
            this.linkLabel3.Text = StringResources.GetString(6253);
            this.linkLabel3.LinkClicked += new global::System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel3_LinkClicked);
            // 
            // btnCheckLicenseText
            // 
            this.btnCheckLicenseText.Location = new global::System.Drawing.Point(157, 209);
            this.btnCheckLicenseText.Margin = new global::System.Windows.Forms.Padding(4);
            this.btnCheckLicenseText.Name = StringResources.GetString(6302);
            this.btnCheckLicenseText.Size = new global::System.Drawing.Size(100, 28);
            this.btnCheckLicenseText.TabIndex = 7;
            this.btnCheckLicenseText.Text = StringResources.GetString(6329);
            this.btnCheckLicenseText.UseVisualStyleBackColor = true;
            this.btnCheckLicenseText.Click += new global::System.EventHandler(this.btnCheckLicenseText_Click);
            // 
            // LicenseActivationForm
            // 
            this.AutoScaleDimensions = new global::System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new global::System.Drawing.Size(691, 455);
            this.Controls.Add(this.linkLabel3);
            this.Controls.Add(this.grpManualActivation);
            this.Controls.Add(this.linkLabel2);
            this.Controls.Add(this.linkLabel1);
            this.Controls.Add(this.btnOnlineActivate);
            this.Controls.Add(this.txtSerialNumber);
            this.Controls.Add(this.lblSerialNumber);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.txtActivationKey);
            this.Controls.Add(this.lblActivationKey);
            this.Icon = (global::System.Drawing.Icon)resources.GetObject(StringResources.GetString(3809));
            this.Margin = new global::System.Windows.Forms.Padding(4, 4, 4, 4);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringResources.GetString(6352);
            this.StartPosition = global::System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringResources.GetString(6375);
            this.TextExtra = StringResources.GetString(6420);
            this.Load += new global::System.EventHandler(this.LicenseActivationForm_Load);
            this.grpManualActivation.ResumeLayout(false);
            this.grpManualActivation.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
