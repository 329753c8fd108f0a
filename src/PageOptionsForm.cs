using System;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    /// <summary>
    /// The page options dialog: one row per setting that InitializeItems reads for the three page
    /// slots, one column per slot, saved to the main window's settings file on OK.
    /// </summary>
    public sealed class PageOptionsForm : KryptonForm
    {
        // Key id and default id, in InitializeItems' order; the last row is the preview width,
        // whose key is built around the slot number.
        private static readonly int[][] Settings =
        {
            new[] { 7282, 624 }, new[] { 7307, 4685 }, new[] { 7330, 7353 }, new[] { 7398, 7419 },
            new[] { 7422, 7443 }, new[] { 7450, 7473 }, new[] { 7482, 624 }, new[] { 7491, 7510 },
            new[] { 7523, 7419 }, new[] { 7530, 7419 }, new[] { 7553, 4685 }, new[] { 7564, 497 },
            new[] { 7601, 624 }, new[] { 7626, 0 }, new[] { 7663, 7353 }, new[] { 7684, 7707 },
            new[] { 7714, -1 }, new[] { 7746, 7757 },
        };

        private readonly OptionsCallback callback;
        private readonly string folderPath = DicomExportForm.GetInstance().folderPath;
        private readonly DataGridView grid = new DataGridView();

        public PageOptionsForm(OptionsCallback callback)
        {
            this.callback = callback;
            KryptonButton okButton = new KryptonButton();
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            this.grid.Dock = DockStyle.Fill;
            this.grid.AllowUserToAddRows = false;
            for (int slot = 1; slot <= 3; slot++)
                this.grid.Columns.Add("slot" + slot, slot.ToString());
            foreach (int[] setting in Settings)
            {
                object[] values = new object[3];
                for (int slot = 1; slot <= 3; slot++)
                    values[slot - 1] = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7172), KeyName(setting, slot), DefaultValue(setting));
                this.grid.Rows.Add(values);
            }
            okButton.Click += new EventHandler(this.OnOkClick);
            buttons.Dock = DockStyle.Bottom;
            buttons.AutoSize = true;
            buttons.Controls.Add(okButton);
            this.Controls.Add(this.grid);
            this.Controls.Add(buttons);
            this.AcceptButton = okButton;
            this.ClientSize = new System.Drawing.Size(520, 520);
        }

        private static string KeyName(int[] setting, int slot)
        {
            if (setting[0] == 7746)
                return StringResources.GetString(7739) + slot + StringResources.GetString(7746);
            return slot + StringResources.GetString(setting[0]);
        }

        private static string DefaultValue(int[] setting)
        {
            int id = setting[1];
            if (id == 0)
                return DicomExportForm.GetDataFolder();
            return id < 0 ? "" : StringResources.GetString(id);
        }

        private void OnOkClick(object sender, EventArgs e)
        {
            for (int row = 0; row < Settings.Length; row++)
                for (int slot = 1; slot <= 3; slot++)
                    IniFile.WriteIniValue(this.folderPath, StringResources.GetString(7172), KeyName(Settings[row], slot), Convert.ToString(this.grid.Rows[row].Cells[slot - 1].Value));
            this.callback(10, new string[] { this.folderPath });
            this.DialogResult = DialogResult.OK;
        }
    }
}
