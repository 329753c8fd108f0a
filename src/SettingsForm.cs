/*
 * Settings window holding one combo box, laid out in InitializeComponent with its name and caption
 * read from string resources.
 */
using System.Windows.Forms;
using System.Drawing;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed class SettingsForm : Form
    {
        private KryptonComboBox comboBox;

        private System.ComponentModel.IContainer components = null;

        public SettingsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, not on the finalizer
            // path.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            comboBox = new KryptonComboBox();
            ((System.ComponentModel.ISupportInitialize)comboBox).BeginInit();
            SuspendLayout();
            comboBox.DropDownWidth = 121;
            comboBox.Location = new Point(102, 88);
            comboBox.Name = StringResources.GetString(4198);
            comboBox.Size = new Size(121, 29);
            comboBox.TabIndex = 0;
            comboBox.Text = StringResources.GetString(4198);
            AutoScaleDimensions = new SizeF(9F, 20F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(278, 244);
            Controls.Add(comboBox);
            Name = StringResources.GetString(4231);
            Text = StringResources.GetString(4231);
            ((System.ComponentModel.ISupportInitialize)comboBox).EndInit();
            ResumeLayout(false);
        }
    }
}
