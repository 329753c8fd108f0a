/*
 * Event handlers for an export form built on Krypton controls. They sum the sizes of selected rows
 * into a header, let preview rows be dragged and dropped, switch controls between the two states
 * of toggleCheckBox, hide and show the window through the tray, and stop or reset background
 * polling. Most settings handlers end in ValidateAndSave. The stop and reset paths dispose
 * backgroundTimer and then send Dispatch code 31 with an empty string. Shared state includes
 * dragRowIndex, progressState, and the tray menu item's text, which stands in for the window's
 * visibility.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;


namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        #region Methods

        /// <summary>
        /// Sums the byte counts of the grid's selected rows into the header description. Any
        /// failure, such as a grid name shorter than five characters, a missing Tag or unparsable
        /// text, is swallowed and leaves the header unchanged. With no rows selected the total is
        /// 0.
        /// </summary>
        private void UpdateHeaderTotal(KryptonDataGridView grid, KryptonHeader header)
        {
            try
            {
                long total = 0;
                // The size column's name is a shared prefix plus the fifth character of the grid
                // name, so a grid named "gridA" reads the prefix plus "A".
                string gridSuffix = grid.Name.Substring(4, 1);
                foreach (DataGridViewRow row in grid.SelectedRows)
                {
                    // The size cell shows the formatted size; its Tag holds the bytes. A cell
                    // without a Tag abandons the whole sum.
                    total += long.Parse(row.Cells[string.Concat(StringResources.GetString(11299), gridSuffix)].Tag.ToString());
                }
                header.Values.Description = FormatSize(total, 3);
            }
            catch { }
        }

        private void OnPrimaryGridMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // Clicks on the column header or on empty space give RowIndex -1, so they start no
                // drag.
                DataGridView.HitTestInfo hitTest = previewGrid.HitTest(e.X, e.Y);
                if (hitTest.RowIndex > -1)
                {
                    // The whole current selection is dragged, not only the clicked row, and
                    // DoDragDrop returns only when the drag ends.
                    previewGrid.DoDragDrop(previewGrid.SelectedRows, DragDropEffects.Copy);
                }
                dragRowIndex = 1;
            }
        }
        private void OnPrimaryGridMouseMove(object sender, MouseEventArgs e)
        {
        }
        private void OnPrimaryGridMouseUp(object sender, MouseEventArgs e)
        {
            // Releasing the button clears the drag marker and restores the cursor that a drag may
            // have changed.
            dragRowIndex = -1;
            this.Cursor = Cursors.Default;
        }
        private void OnGridDragEnter(object sender, DragEventArgs e)
        {
            // Every drag entering the grid is offered Copy, whatever data it carries.
            e.Effect = DragDropEffects.Copy;
        }
        private void OnGridDragDrop(object sender, DragEventArgs e)
        {
            dragRowIndex = -1;
            this.Cursor = Cursors.Default;
            if (previewGrid.SelectedRows.Count == 0) return;

            // The drop reads previewGrid.SelectedRows rather than e.Data. ToList copies the rows
            // first, so MoveDroppedRow works over a fixed list.
            previewGrid.SelectedRows.OfType<DataGridViewRow>().Where(row => true).ToList().ForEach(MoveDroppedRow);
        }
        /// <summary>
        /// Builds a cursor from a screenshot of one row-high strip beside the row headers.
        /// CopyFromScreen takes whatever pixels are on screen, so the grid must be visible and
        /// CurrentRow must not be null.
        /// </summary>
        private Cursor CreateDragCursor()
        {
            Cursor dragCursor = null;

            // This is the current row's position among the visible rows: current row 7 with first
            // displayed row 5 gives 3.
            int rowCount = previewGrid.CurrentRow.Index - previewGrid.FirstDisplayedScrollingRowIndex + 1;
            // The grid's Location is within its parent, so the parent's client area on screen is
            // the base, not the form's outer corner.
            var parentOrigin = previewGrid.Parent.PointToScreen(Point.Empty);
            var formLeft = parentOrigin.X;
            var gridLeft = previewGrid.Location.X;
            // For example, parent X 100, grid X 12 and row header width 41 give 158.
            var screenX = formLeft + gridLeft + previewGrid.RowHeadersWidth + 5;
            var formTop = parentOrigin.Y;
            var gridTop = previewGrid.Location.Y;
            // For example, a header height of 25 and a row height of 22 with rowCount 3 give 25 +
            // 66 + 1 = 92 below the parent and grid tops.
            var screenY = formTop + gridTop + previewGrid.ColumnHeadersHeight + previewGrid.CurrentRow.Height * rowCount + 1;

            using Bitmap bitmap = new Bitmap(previewGrid.Width - previewGrid.RowHeadersWidth, previewGrid.CurrentRow.Height);

            using Graphics graphics = Graphics.FromImage(bitmap);

            graphics.CopyFromScreen(screenX, screenY, 0, 0, new Size(bitmap.Width, previewGrid.CurrentRow.Height));

            // The cursor is built from an icon handle taken from the bitmap, so it keeps the image
            // after the bitmap is disposed.
            dragCursor = new Cursor(bitmap.GetHicon());

            graphics.Dispose();
            bitmap.Dispose();
            return dragCursor;
        }

        private void OnMoveRowsClicked(object sender, EventArgs e)
        {
            // Only rows with index 0 to 9 go to MoveRowByButton. They are copied to a list first,
            // so changes to the row collection do not disturb the loop.
            previewGrid.Rows.OfType<DataGridViewRow>().Where(row => row.Index < 10).ToList().ForEach(MoveRowByButton);
        }
        private void OnSettingChanged(object sender, EventArgs e)
        {
            ValidateAndSave();
        }
        private void OnIdleSecondsLeave(object sender, EventArgs e)
        {
            // The number is read from modeComboBox's text. Text that is not an integer throws
            // here, before anything is saved.
            idleThreshold = Int32.Parse(modeComboBox.Text);
            ValidateAndSave();
        }
        private void UpdateDetailVisibility(object sender, EventArgs e)
        {
            // Only the first two device entries show the media settings link, the detail label and
            // the default combo box.
            if (deviceComboBox.SelectedIndex == 0 || deviceComboBox.SelectedIndex == 1)
            {
                mediaSettingsLink.Visible = detailLabel.Visible = defaultComboBox.Visible = true;
            }
            else
            {
                mediaSettingsLink.Visible = defaultComboBox.Visible = detailLabel.Visible = false;
            }
        }
        private void OnEncodingSelected(object sender, EventArgs e)
        {
            // The code page number is the text before the first separator character, so an item
            // starting with "65001" followed by the separator selects UTF-8. Any other leading
            // text throws.
            encoding = Encoding.GetEncoding(Int32.Parse(encodingComboBox.SelectedItem.ToString().Split(StringResources.GetString(7225).ToCharArray())[0]));
        }
        private void OnMediaSettingsClicked(object sender, EventArgs e)
        {
            // Opens a modal search dialog for the selected device index.
            new SearchForm(deviceComboBox.SelectedIndex).ShowDialog();
        }
        /// <summary>
        /// When unchecked, the burn button and action button spec can show, the helper controls are
        /// hidden, and two log lines are written. When checked, only the help label and mode combo
        /// are shown. Every WebBrowser in browserPanel goes to SetViewerEnabled either way.
        /// </summary>
        private void RefreshControlStates(object sender, EventArgs e)
        {
            this.burnButton.Visible = !this.toggleCheckBox.Checked;
            this.browserPanel.Controls.OfType<WebBrowser>().ToList().ForEach(SetViewerEnabled);

            if (!toggleCheckBox.Checked)
            {
                helpLabel.Visible = modeComboBox.Visible = moveLabel.Visible = stopButton.Visible = false;

                this.destinationHeader.Values.Heading = StringResources.GetString(11547);
                AppendLog(StringResources.GetString(11654));
                AppendLog(StringResources.GetString(11773));
            }
            else
            {
                helpLabel.Visible = modeComboBox.Visible = true;

                this.destinationHeader.Values.Heading = StringResources.GetString(11935);
            }
            // The action button needs preview rows and the unchecked state.
            this.actionButtonSpec.Visible = previewGrid.Rows.Count > 0 && !toggleCheckBox.Checked;
            ValidateAndSave();
        }
        private void OnAutoStartClicked(object sender, EventArgs e)
        {
            ValidateAndSave();
        }
        private void OnStopClicked(object sender, EventArgs e)
        {
            // Unchecking the toggle comes before disposing the timer.
            toggleCheckBox.Checked = false;

            if (backgroundTimer != null)
            {
                try
                {
                    backgroundTimer.Dispose();
                    // This log line is written only if Dispose did not throw.
                    AppendLog(StringResources.GetString(12022));
                }
                catch { }
            }
            Dispatch(31, new string[] { "" });
        }
        private void OnConnectionSettingsLeave(object sender, EventArgs e)
        {
            // Reload and restart happen only when validation succeeds.
            if (ValidateAndSave())
            {
                ReloadSettings();
                RestartMonitoring();
            }
        }
        private void OnMinimizeToTray(object sender, EventArgs e)
        {
            // Hiding to the tray happens only when startupCheckBox is checked. The menu text is
            // set so the next toggle shows the window again.
            if (startupCheckBox.Checked)
            {
                this.Visible = false;
                this.showMenuItem.Text = StringResources.GetString(12077);
                trayIcon.ShowBalloonTip(4000, StringResources.GetString(12086), StringResources.GetString(12107), ToolTipIcon.Info);
            }
        }
        private void OnAboutClicked(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the dialog is swallowed.
                DialogResult result = new LicenseActivationForm().ShowDialog();
            }
            catch { }
        }
        /// <summary>
        /// Showing the window brings it to the front and clears startupCheckBox, so the tray-hiding
        /// path stays off until the box is checked again.
        /// </summary>
        private void ToggleTrayVisibility(object sender, EventArgs e)
        {
            // The menu text doubles as the visibility state. It must match the texts set in
            // OnMinimizeToTray and below.
            if (this.showMenuItem.Text == StringResources.GetString(12281))
            {
                this.Visible = false;
                this.showMenuItem.Text = StringResources.GetString(12077);
            }
            else
            {
                this.Visible = true;
                this.Activate();
                this.showMenuItem.Text = StringResources.GetString(12281);
                startupCheckBox.Checked = false;
            }
        }
        private void OnRestartClicked(object sender, EventArgs e)
        {
            // Closes the application and starts a new instance.
            Application.Restart();
        }
        private void OnTrayToggleClicked(object sender, EventArgs e)
        {
            ToggleTrayVisibility(sender, e);
        }
        private void OnBurnClicked(object sender, EventArgs e)
        {
            // Burning needs a selected destination row; otherwise two log lines explain why
            // nothing starts.
            if (destinationGrid.SelectedRows.Count == 0)
            {
                AppendLog(StringResources.GetString(12290));
                AppendLog(StringResources.GetString(12357));
            }
            else { StartBurn(); }
        }
        /// <summary>
        /// Disposes backgroundTimer, stops pollTimer and clears lastMessage. It then sends Dispatch
        /// code 30 with a resource string, logs, and sends code 31. Unlike OnStopClicked, it leaves
        /// toggleCheckBox as it is.
        /// </summary>
        private void ResetState(object sender, EventArgs e)
        {
            if (backgroundTimer != null)
            {
                try
                {
                    backgroundTimer.Dispose();
                }
                catch { }
            }
            this.pollTimer.Enabled = false;
            this.pollTimer.Stop();
            lastMessage = "";
            Dispatch(30, new string[] { StringResources.GetString(624) });
            AppendLog(StringResources.GetString(12553));
            Dispatch(31, new string[] { "" });
        }
        private void RefreshCacheSelection()
        {
            if (dataSource.Sections.Count > 0)
            {
                // formatBox.SelectedIndex must be a valid section index. A section that is not a
                // PageSettings becomes null through the "as" cast.
                progressState = dataSource.Sections[formatBox.SelectedIndex] as PageSettings;
                this.aeTitleSelectorView.Bind(progressState, keyText);

                this.commandFileButton.Enabled = true;
            }
            else
            {
                // With no sections the view is unbound and the command file button is disabled.
                progressState = null;
                this.commandFileButton.Enabled = false;
                this.aeTitleSelectorView.Bind(null, keyText);
            }
        }

        #endregion Methods


    }
}
