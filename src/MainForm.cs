using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    /// <summary>
    /// The page options dialog: one row per setting that InitializeItems reads for the three page
    /// slots, one column per slot, saved to the main window's settings file on OK.
    /// </summary>
    public sealed class MainForm : KryptonForm
    {
        // Row caption, key id and default id, in InitializeItems' order; the last row is the
        // preview width, whose key is built around the slot number.
        private static readonly object[][] Settings =
        {
            new object[] { "Visible", 7282, 624 }, new object[] { "Spacing", 7307, 4685 },
            new object[] { "Printer", 7330, 7353 }, new object[] { "Paper", 7398, 7419 },
            new object[] { "Paper width", 7422, 7443 }, new object[] { "Paper height", 7450, 7473 },
            new object[] { "Background", 7482, 624 }, new object[] { "Opacity", 7491, 7510 },
            new object[] { "Tray", 7523, 7419 }, new object[] { "Landscape", 7530, 7419 },
            new object[] { "Colour", 7553, 4685 }, new object[] { "Expanded", 7564, 497 },
            new object[] { "Selected", 7601, 624 }, new object[] { "Folder", 7626, 0 },
            new object[] { "Title", 7663, 7353 }, new object[] { "Hint", 7684, 7707 },
            new object[] { "Template", 7714, -1 }, new object[] { "Preview width", 7746, 7757 },
        };

        private readonly OptionsCallback callback;
        private readonly string folderPath = DicomExportForm.GetInstance().folderPath;
        private readonly DataGridView grid = new DataGridView();

        public MainForm(OptionsCallback callback)
        {
            this.callback = callback;
            KryptonButton okButton = new KryptonButton();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.grid.Dock = DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            this.grid.Columns.Add("setting", "");
            for (int slot = 1; slot <= 3; slot++)
                this.grid.Columns.Add("slot" + slot, slot.ToString());
            this.grid.Columns[0].ReadOnly = true;
            foreach (object[] setting in Settings)
            {
                object[] values = new object[4];
                values[0] = setting[0];
                for (int slot = 1; slot <= 3; slot++)
                    values[slot] = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7172), KeyName(setting, slot), DefaultValue(setting));
                this.grid.Rows.Add(values);
            }
            okButton.Text = "OK";
            okButton.Click += new EventHandler(this.OnOkClick);
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(okButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(buttons);
            this.AcceptButton = okButton;
            this.ClientSize = new System.Drawing.Size(520, 520);
            this.Text = "Pages";
        }

        private static string KeyName(object[] setting, int slot)
        {
            if ((int)setting[1] == 7746)
                return StringResources.GetString(7739) + slot + StringResources.GetString(7746);
            return slot + StringResources.GetString((int)setting[1]);
        }

        private static string DefaultValue(object[] setting)
        {
            int id = (int)setting[2];
            if (id == 0)
                return DicomExportForm.GetDataFolder();
            return id < 0 ? "" : StringResources.GetString(id);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            for (int row = 0; row < Settings.Length; row++)
                for (int slot = 1; slot <= 3; slot++)
                    IniFile.WriteIniValue(this.folderPath, StringResources.GetString(7172), KeyName(Settings[row], slot), Convert.ToString(this.grid.Rows[row].Cells[slot].Value));
            this.callback(10, new string[] { this.folderPath });
            this.DialogResult = DialogResult.OK;
        }
    }
}
