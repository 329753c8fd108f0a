/*
 * Moves scanned studies between the form's two grids and the working folder, and writes a
 * timestamped activity log. AddOrUpdateRow fills or refreshes a row keyed by its Tag, while
 * CopyRowFiles copies that row's files into a second folder under sequential padded names, then
 * takes the row out of the preview grid, passes it to the destination grid and deletes the source
 * folder. Each method that touches a control first checks InvokeRequired and re-runs itself on the
 * UI thread.
 */
using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Windows.Forms;

namespace Interop {
    public sealed partial class DicomExportForm : KryptonForm {
        /// <summary>
        /// Returns true only if every step finishes; any exception is logged and gives false, but
        /// files and folders already created stay in place.
        /// </summary>
        private bool CopyRowFiles(DataGridViewRow row, String destination, bool replace = false)
        {
            bool copied = false;
            try {
                String targetFolder = string.Concat(GetWorkingFolder(), StringResources.GetString(9009), row.Tag);
                if (!(Directory.Exists(targetFolder))) {
                    Directory.CreateDirectory(targetFolder);
                }
                String subFolder = "";
                // Walks every file matching the resource search pattern, recursively, under the
                // row's source folder, which sits beside the target folder under the same tag.
                foreach(string file in Directory.GetFiles(string.Concat(GetWorkingFolder(), StringResources.GetString(8844), row.Tag), StringResources.GetString(3957), SearchOption.AllDirectories)) {
                    // The path is split on the tag (case-insensitive, treated as a regex pattern)
                    // and element 1, the text after its first match, gives the relative subfolder;
                    // a path without the tag makes element 1 out of range and lands in the catch.
                    subFolder = Path.GetDirectoryName(System.Text.RegularExpressions.Regex.Split(file, row.Tag.ToString(), System.Text.RegularExpressions.RegexOptions.IgnoreCase)[1]);
                    if (!(Directory.Exists(string.Concat(targetFolder, subFolder)))) {
                        Directory.CreateDirectory(string.Concat(targetFolder, subFolder));
                    }
                    // GetNextFileIndex gives a starting number, and the loop below advances past
                    // any name already taken, because File.Copy with overwrite false would throw
                    // on an existing file.
                    int fileIndex = GetNextFileIndex(string.Concat(targetFolder, subFolder));
                    char separator = Path.DirectorySeparatorChar;
                    while (File.Exists(string.Concat(new object[]{ targetFolder, subFolder, separator.ToString(), PadFileName(fileIndex.ToString(), "") }))) {
                        fileIndex++;
                    }
                    File.Copy(file, string.Concat(targetFolder, subFolder, separator.ToString(), PadFileName(fileIndex.ToString(), "")), false);
                }
                AddRowToGrid(previewGrid, row);
                HandleDestinationRow(destinationGrid, row, replace);
                // The source folder is deleted only after all copies and grid moves succeed, so a
                // failure leaves the originals in place.
                Directory.Delete(string.Concat(GetWorkingFolder(), StringResources.GetString(8844), row.Tag), true);
                AppendLog(string.Concat(StringResources.GetString(11040), row.Cells[0].Value));
                copied = true;
            }
            catch (Exception ex) {
                copied = false;
                AppendLog(ex.Message);
            }
            return copied;
        }
        private static String PadFileName(String number, String prefix)
        {
            String result = prefix;
            // The number is left-filled to six characters: "42" gives padCount 4, so the loop adds
            // four copies of the fill string; at six or more characters padCount is zero or
            // negative and nothing is added.
            int padCount = 6 - number.Length;
            string fill = "";
            for (int index = 1 ; !(index > padCount) ; index++) {
                fill = string.Concat(fill, StringResources.GetString(7419));
            }
            result = string.Concat(result, fill, number);
            return result;
        }
        private void AppendLog(string message)
        {
            // BeginInvoke queues the call on the UI thread and returns at once, so log lines from
            // worker threads appear asynchronously.
            if (GetDefaultInstance().logTextBox.InvokeRequired) {
                this.BeginInvoke(new DicomExportForm.MessageHandler(AppendLog), new object[]{message});
                return;
            }
            KryptonTextBox logBox = GetDefaultInstance().logTextBox;
            DateTime now = DateTime.Now;
            logBox.AppendText(string.Concat(now.ToString(StringResources.GetString(11081)), StringResources.GetString(11098), message, Environment.NewLine));
            GetDefaultInstance().logTextBox.Focus();
            GetDefaultInstance().logTextBox.ScrollToCaret();
        }
        /// <summary>
        /// Rows are matched by Tag against key. A new row gets its descriptive cells and a size
        /// cell whose Tag keeps the raw byte count. A count of -1 means one more item arrived: the
        /// count cell is incremented and the size is refreshed. Any other count overwrites the
        /// count cell.
        /// </summary>
        private void AddOrUpdateRow(String gridName, String key, String patientName, String patientId, String studyDate, String studyDescription, String modality, String accessionNumber, String referringPhysician, int count, long size)
        {
            KryptonDataGridView grid = null;
            // A trimmed, lower-cased name equal to the resource string picks the preview grid;
            // every other name picks the destination grid.
            if (gridName.Trim().ToLower() == StringResources.GetString(11105)) {
                grid = previewGrid;
            }
            else {
                grid = destinationGrid;
            }
            if (grid.InvokeRequired) {
                this.BeginInvoke(new StudyFoundCallback(AddOrUpdateRow), new object[]{grid.Name, key, patientName, patientId, studyDate, studyDescription, modality, accessionNumber, referringPhysician, count, size});
                return;
            }
            int index = -1;
            // Column names are a resource prefix plus the fifth character of the grid's Name, so
            // both grids share this code.
            string suffix = grid.Name.Substring(4, 1);
            foreach(System.Windows.Forms.DataGridViewRow existing in grid.Rows) {
                if (Equals(existing.Tag, key)) {
                    index = existing.Index;
                    break;
                }
            }
            if (index == -1) {
                index = grid.Rows.Add();
                grid.Rows[index].Tag = key;
                var newCells = grid.Rows[index].Cells;
                newCells[string.Concat(StringResources.GetString(11116), suffix)].Value = patientName;
                newCells[string.Concat(StringResources.GetString(11145), suffix)].Value = patientId;
                newCells[string.Concat(StringResources.GetString(11170), suffix)].Value = studyDate;
                newCells[string.Concat(StringResources.GetString(11193), suffix)].Value = studyDescription;
                newCells[string.Concat(StringResources.GetString(11218), suffix)].Value = modality;
                newCells[string.Concat(StringResources.GetString(11241), suffix)].Value = accessionNumber;
                newCells[string.Concat(StringResources.GetString(11268), suffix)].Value = referringPhysician;
                newCells[string.Concat(StringResources.GetString(11299), suffix)].Value = FormatSize(size, 3);
                newCells[string.Concat(StringResources.GetString(11299), suffix)].Tag = size;
            }
            var cells = grid.Rows[index].Cells;
            if (count == -1) {
                var countCell = cells[string.Concat(StringResources.GetString(11314), suffix)];
                // An empty count cell starts at 1; otherwise the stored value is parsed and
                // incremented, so 4 becomes 5.
                countCell.Value = countCell.Value == null ? 1 : int.Parse(countCell.Value.ToString()) + 1;
                try {
                    var sizeCell = cells[string.Concat(StringResources.GetString(11299), suffix)];
                    sizeCell.Tag = size;
                    sizeCell.Value = FormatSize(size, 0);
                }
                catch {
                }
            }
            else {
                cells[string.Concat(StringResources.GetString(11314), suffix)].Value = count;
            }
            // The count cell's Tag records when the row was last touched.
            cells[string.Concat(StringResources.GetString(11314), suffix)].Tag = DateTime.Now;
            grid.ClearSelection();
            grid.Rows[index].Selected = true;
            actionButtonSpec.Visible = !toggleCheckBox.Checked;
        }
        private void OnSourceGridChanged(object sender, EventArgs e)
        {
            UpdateHeader(previewGrid, sourceHeader);
        }
        private void OnDestinationGridChanged(object sender, EventArgs e)
        {
            UpdateHeader(destinationGrid, destinationHeader);
            bool hasSelection;
            // The folder loads only when the first selected row has a Tag, because its Tag forms
            // the last part of the folder path.
            if (destinationGrid.SelectedRows != null && destinationGrid.SelectedRows.Count > 0) {
                hasSelection = (destinationGrid.SelectedRows[0].Tag != null);
            }
            else {
                hasSelection = false;
            }
            if (hasSelection) {
                LoadDicomFolder(string.Concat(GetWorkingFolder(), StringResources.GetString(7775), destinationGrid.SelectedRows[0].Tag.ToString()));
            }
        }
        private void AddRowToGrid(KryptonDataGridView grid, DataGridViewRow row)
        {
            if (grid.InvokeRequired) {
                // The synchronous invoker waits here, so the row has left the grid before
                // CopyRowFiles goes on to the destination grid and deletion.
                this.Invoke(new DicomExportForm.RowActionHandler(AddRowToGrid), new object[]{grid, row});
                return;
            }
            // Despite the method name, the row is removed from the grid it is passed.
            grid.Rows.Remove(row);
            // The action button stays visible only while the preview grid still has rows and the
            // toggle is unchecked.
            actionButtonSpec.Visible = previewGrid.Rows.Count > 0 && !toggleCheckBox.Checked;
        }
    }
}
