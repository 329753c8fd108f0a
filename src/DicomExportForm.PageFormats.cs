using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        private void OnExportClick(object sender, EventArgs e)
        {
            string fileName = StringResources.GetString(12630);
            string path;
            int counter = 1;
            // Probes candidate names until one is free in the chosen folder, so an existing
            // options file is never overwritten; the counter only grows, so the loop ends once a
            // numbered name is unused.
            while (File.Exists(path = StringResources.GetString(12645) + filePathBox.Text + StringResources.GetString(12650) + fileName + StringResources.GetString(12675)))
            {
                // The first collision switches from the base name to a numbered form, and each
                // later collision moves to the next number rather than stacking suffixes.
                fileName = StringResources.GetString(12684) + counter.ToString() + StringResources.GetString(12703);
                counter++;
            }

            // Passing false for append truncates the target, which is acceptable only because the
            // loop above picked a path that did not exist when it was checked.
            using TextWriter writer = new StreamWriter(path, false, encoding);
            if (writer != null)
            {
                // Only indices 0, 1, 2, 3 and 5 write content; any other selection leaves an empty
                // options file behind.
                if (exportModeBox.SelectedIndex == 0)
                {
                    writer.WriteLine(StringResources.GetString(12706));
                    // Modes 0, 2 and 5 read formatBox.SelectedItem, so they depend on LoadData
                    // having selected a format.
                    writer.WriteLine(StringResources.GetString(12751) + formatBox.SelectedItem.ToString());
                }
                else if (exportModeBox.SelectedIndex == 1)
                {
                    writer.WriteLine(StringResources.GetString(12772));
                }
                else if (exportModeBox.SelectedIndex == 2)
                {
                    writer.WriteLine(StringResources.GetString(12811));
                    writer.WriteLine(StringResources.GetString(12860));
                    writer.WriteLine(StringResources.GetString(12751) + formatBox.SelectedItem.ToString());
                }
                else if (exportModeBox.SelectedIndex == 3)
                {
                    writer.WriteLine(StringResources.GetString(12905));
                }
                else if (exportModeBox.SelectedIndex == 5)
                {
                    writer.WriteLine(StringResources.GetString(12948));
                    writer.WriteLine(StringResources.GetString(12860));
                    writer.WriteLine(StringResources.GetString(12751) + formatBox.SelectedItem.ToString());
                }
                // Close flushes the buffered lines; the file holds nothing until this runs.
                writer.Close();
            }
        }

        private void OnRefreshClick(object sender, EventArgs e)
        {
            LoadData();
        }

        private void LoadData()
        {
            // After the first load, at most five more reload attempts are made, with half a second
            // between them, when no formats appear.
            int retries = 5;
            dataSource = new PageSettingsLoader(StringResources.GetString(12991));
            // The list is cleared once before the loop, which is safe because the loop only
            // repeats while the list is still empty.
            formatBox.Items.Clear();
            while (true)
            {
                dataSource.LoadSections();
                foreach (PageSettings section in dataSource.Sections)
                {
                    formatBox.Items.Add(section.Name);
                }

                if (formatBox.Items.Count > 0)
                {
                    formatBox.Focus();
                    // Selecting the first format here is what gives the export a non-null
                    // SelectedItem.
                    formatBox.SelectedIndex = 0;
                    break;
                }
                // The post-decrement checks the current count and then lowers it: 5, 4, 3, 2, 1
                // allow five retries and 0 stops the loop.
                if (!(retries-- > 0))
                {
                    break;
                }
                // This blocks the UI thread for the delay, so the dialog stops responding while it
                // retries.
                Thread.Sleep(500);
            }
            UpdateControls();
        }

        private void OnFormatSelected(object sender, EventArgs e)
        {
            UpdateControls();
        }

        private void UpdateStatusLabels()
        {
            statusLabel.Text = "";
            summaryLabel.Text = "";
            if (progressState != null)
            {
                progressState.LoadSettings();
                // 9999 selects the alternate set of status texts, and 255 in Priority or Weight
                // selects a fixed text in place of the number.
                if (progressState.Weight != 9999u)
                {
                    if (progressState.Priority == 255u) statusLabel.Text = StringResources.GetString(13034);
                    else statusLabel.Text = StringResources.GetString(13071) + progressState.Priority.ToString() + StringResources.GetString(13092);

                    if (progressState.Weight == 255u)
                    {
                        statusLabel.Text = statusLabel.Text + StringResources.GetString(13107);
                    }
                    else
                    {
                        statusLabel.Text = statusLabel.Text + StringResources.GetString(13144) + progressState.Weight.ToString() + StringResources.GetString(13092);
                    }
                }
                else
                {
                    if (progressState.Priority == 255u) statusLabel.Text = StringResources.GetString(13167);
                    else statusLabel.Text = StringResources.GetString(13204) + progressState.Priority.ToString() + StringResources.GetString(13227);
                }

                // An outcome that is neither Success nor Failure hides the summary label; each
                // tick shows it first, so a later outcome brings it back.
                summaryLabel.Visible = true;
                if (progressState.Visibility == ItemStatus.Success)
                {
                    summaryLabel.Text = summaryLabel.Text + StringResources.GetString(13240) + progressState.Margin.ToString() + StringResources.GetString(13255);
                }
                else if (progressState.Visibility == ItemStatus.Failure)
                {
                    summaryLabel.Text = summaryLabel.Text + StringResources.GetString(13262) + progressState.Margin.ToString() + StringResources.GetString(13255);
                }
                else summaryLabel.Visible = false;

                if (progressState.Permission == ItemStatus.Success)
                {
                    summaryLabel.Text = summaryLabel.Text + StringResources.GetString(13240) + progressState.Padding.ToString() + StringResources.GetString(13255);
                }
                else if (progressState.Permission == ItemStatus.Failure)
                {
                    summaryLabel.Text = summaryLabel.Text + StringResources.GetString(13262) + progressState.Padding.ToString() + StringResources.GetString(13255);
                }
            }
        }

        private void OnStatusTick(object sender, EventArgs e)
        {
            this.UpdateStatusLabels();
        }

        private void OnContextMenuItemClick(object sender, ToolStripItemClickedEventArgs e)
        {
            // The grid is identified by its Tag, so each grid's Tag must match one of the resource
            // keys compared below.
            var gridKey = ((sender as ContextMenuStrip).SourceControl as KryptonDataGridView).Tag.ToString();
            if (gridKey == StringResources.GetString(11105))
            {
                if (!(previewGrid.SelectedRows.Count > 0))
                {
                    KryptonMessageBox.Show(StringResources.GetString(13288));
                    return;
                }
                if (KryptonMessageBox.Show(
                        StringResources.GetString(13347),
                        StringResources.GetString(13420),
                        MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    // The selection is copied to a list first because the per-row action may
                    // change SelectedRows while the loop runs.
                    previewGrid.SelectedRows.OfType<DataGridViewRow>().ToList().ForEach(new Action<DataGridViewRow>(DeletePreviewRow));
                    // The action button is shown only while preview rows remain and the toggle is
                    // off.
                    actionButtonSpec.Visible = previewGrid.Rows.Count > 0 && !toggleCheckBox.Checked;
                }
                return;
            }
            if (gridKey != StringResources.GetString(13277))
            {
                return;
            }
            if (!(destinationGrid.SelectedRows.Count > 0))
            {
                KryptonMessageBox.Show(StringResources.GetString(13288));
                return;
            }
            if (KryptonMessageBox.Show(
                    StringResources.GetString(13347),
                    StringResources.GetString(13420),
                    MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                destinationGrid.SelectedRows.OfType<DataGridViewRow>().ToList().ForEach(new Action<DataGridViewRow>(DeleteDestinationRow));
            }
        }

        protected override void WndProc(ref Message m)
        {
            if (m.Msg == 537) // WM_DEVICECHANGE
            {
                // Once deviceRefreshed is set, later device-change messages do not refresh again;
                // the message is still passed to the base handler either way.
                if (!this.deviceRefreshed)
                {
                    this.RefreshDevices();
                }
            }
            base.WndProc(ref m);
        }
    }
}
