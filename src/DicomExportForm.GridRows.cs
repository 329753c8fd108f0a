using ComponentFactory.Krypton.Toolkit;
using System;
using System.IO;
using System.Windows.Forms;

namespace Interop {
    public sealed partial class DicomExportForm : KryptonForm {
        private bool CopyRowFiles(DataGridViewRow row, String destination, bool replace = false)
        {
            bool copied = false;
            try {
                // Returns true only when every file was copied, the row moved into both grids and
                // the working copy removed; any exception is logged and yields false, leaving
                // later steps undone.
                String targetFolder = InstanceHolder16.Invoke(GetWorkingFolder(), StringResources.GetString(9009), RowValueProxy.Call(row));
                if (!(HolderSeventyThree.Invoke(targetFolder))) {
                    DirectoryCreateProxy.Invoke(targetFolder);
                }
                String subFolder = "";
                foreach(string file in ResultHost.Invoke(InstanceHolder16.Invoke(GetWorkingFolder(), StringResources.GetString(8844), RowValueProxy.Call(row)), StringResources.GetString(3957), SearchOption.AllDirectories)) {
                    // The part of the path after the row's key picks the subfolder, so the same
                    // layout is rebuilt under the target folder.
                    subFolder = PathNormalizer.Invoke(RegexSplitProxy.Invoke(file, SharedStateHolder11.Call(RowValueProxy.Call(row)), System.Text.RegularExpressions.RegexOptions.IgnoreCase)[1]);
                    if (!(HolderSeventyThree.Invoke(Beta.Invoke(targetFolder, subFolder)))) {
                        DirectoryCreateProxy.Invoke(Beta.Invoke(targetFolder, subFolder));
                    }
                    int fileIndex = GetNextFileIndex(Beta.Invoke(targetFolder, subFolder));
                    char separator = Path.DirectorySeparatorChar;
                    // GetNextFileIndex gives a starting point, but the loop still advances past
                    // any name already present so an existing file is never overwritten.
                    while (HolderSeventeen.Invoke(InstanceHolder022.Invoke(new object[]{ targetFolder, subFolder, SharedInstance09.Invoke(ref separator), PadFileName(XylemHolder.Invoke(fileIndex), "") }))) {
                        fileIndex++;
                    }
                    // The last argument is false, so the copy does not overwrite; the loop above
                    // must have found a free name first.
                    InstanceHolder172.Invoke(file, Concat4Proxy.Invoke(targetFolder, subFolder, SharedInstance09.Invoke(ref separator), PadFileName(XylemHolder.Invoke(fileIndex), "")), false);
                }
                AddRowToGrid(previewGrid, row);
                HandleDestinationRow(destinationGrid, row, replace);
                // The working copy is deleted only after all files are copied and both grids
                // updated, so a failed copy leaves the source in place for another attempt.
                FolderRemoveProxy.Invoke(InstanceHolder16.Invoke(GetWorkingFolder(), StringResources.GetString(8844), RowValueProxy.Call(row)), true);
                AppendLog(InstanceHolder14.Invoke(StringResources.GetString(11040), Interop.Padding.Call(SharedInstance74.Call(NameSlot.Call(row), 0))));
                copied = true;
            }
            catch (Exception ex) {
                copied = false;
                AppendLog(SharedInstance41.Call(ex));
            }
            return copied;
        }
        private static String PadFileName(String number, String prefix)
        {
            String result = prefix;
            // Numbers are left-padded to six characters; "42" gets four fill strings. A number of
            // six or more characters gets no fill, as padCount is zero or negative and the loop
            // never runs.
            int padCount = 6 - Holder39.Call(number);
            string fill = "";
            for (int index = 1 ; !(index > padCount) ; index++) {
                fill = Beta.Invoke(fill, StringResources.GetString(7419));
            }
            result = SensorHost.Invoke(result, fill, number);
            return result;
        }
        private void AppendLog(string message)
        {
            // Calls from a worker thread are re-posted to the UI thread through the same method,
            // so the text box is only touched on the thread that owns it.
            if (ThreadGuard.Call(GetDefaultInstance().logTextBox)) {
                ControlInvoker.Invoke(this, new DicomExportForm.MessageHandler(AppendLog), new object[]{message});
                return;
            }
            KryptonTextBox logBox = GetDefaultInstance().logTextBox;
            DateTime now = Clock.Invoke();
            // Each line is a formatted timestamp, a separator, the message and a newline.
            InstanceHolder43.Call(logBox, Concat4Proxy.Invoke(DateFormatProxy.Invoke(ref now, StringResources.GetString(11081)), StringResources.GetString(11098), message, NewLineProxy.Invoke()));
            SharedInstance16.Call(GetDefaultInstance().logTextBox);
            ScrollProxy.Call(GetDefaultInstance().logTextBox);
        }
        private void AddOrUpdateRow(String gridName, String key, String field1, String field2, String field3, String field4, String field5, String field6, String field7, int count, long size)
        {
            KryptonDataGridView grid = null;
            if (Badge.Call(TextCaseProxy.Call(ManifestHolder.Call(gridName)), StringResources.GetString(11105))) {
                grid = previewGrid;
            }
            else {
                grid = destinationGrid;
            }
            if (ThreadGuard.Call(grid)) {
                // Re-posts to the UI thread, passing the grid's name so the same grid is chosen
                // again there.
                ControlInvoker.Invoke(this, new StudyFoundCallback(AddOrUpdateRow), new object[]{SharedInstance66.Call(grid), key, field1, field2, field3, field4, field5, field6, field7, count, size});
                return;
            }
            int index = -1;
            // One character from the grid's name, from index 4, suffixes every column name, so
            // both grids must name their columns with that pattern.
            string suffix = InstanceHolder50.Call(SharedInstance66.Call(grid), 4, 1);
            foreach(System.Windows.Forms.DataGridViewRow existing in LinkHost.Call(grid)) {
                if (EqualsProxy.Call(RowValueProxy.Call(existing), key)) {
                    index = HolderThirtyFour.Call(existing);
                    break;
                }
            }
            // A key not yet in the grid adds a new row filled with the detail fields and size; an
            // existing row keeps its details and only has count, size and time updated.
            if (index == -1) {
                index = RowsAddProxy.Call(LinkHost.Call(grid));
                AlderHolder.Call(RowAtProxy.Call(LinkHost.Call(grid), index), key);
                var newCells = NameSlot.Call(RowAtProxy.Call(LinkHost.Call(grid), index));
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11116), suffix)), field1);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11145), suffix)), field2);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11170), suffix)), field3);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11193), suffix)), field4);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11218), suffix)), field5);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11241), suffix)), field6);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11268), suffix)), field7);
                ConstantHolder27.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11299), suffix)), FormatSize(size, 3));
                CellTagSetterProxy.Call(ResourceHost.Call(newCells, Beta.Invoke(StringResources.GetString(11299), suffix)), size);
            }
            var cells = NameSlot.Call(RowAtProxy.Call(LinkHost.Call(grid), index));
            // A count of -1 means one more image: the stored count goes up by one, or starts at 1
            // when empty, and the size is replaced.
            if (count == -1) {
                var countCell = ResourceHost.Call(cells, Beta.Invoke(StringResources.GetString(11314), suffix));
                ConstantHolder27.Call(countCell, Interop.Padding.Call(countCell) == null ? 1 : IntParseProxy.Invoke(SharedStateHolder11.Call(Interop.Padding.Call(countCell))) + 1);
                try {
                    var sizeCell = ResourceHost.Call(cells, Beta.Invoke(StringResources.GetString(11299), suffix));
                    CellTagSetterProxy.Call(sizeCell, size);
                    ConstantHolder27.Call(sizeCell, FormatSize(size, 0));
                }
                catch {
                }
            }
            else {
                ConstantHolder27.Call(ResourceHost.Call(cells, Beta.Invoke(StringResources.GetString(11314), suffix)), count);
            }
            // The count cell's tag holds the time of the last update.
            CellTagSetterProxy.Call(ResourceHost.Call(cells, Beta.Invoke(StringResources.GetString(11314), suffix)), Clock.Invoke());
            SharedStateHolder06.Call(grid);
            RowSelectProxy.Call(RowAtProxy.Call(LinkHost.Call(grid), index), true);
            // The action button is enabled only while the toggle box is unchecked.
            KilnHolder.Call(actionButtonSpec, !CheckedProxy.Call(toggleCheckBox));
        }
        private void OnSourceGridChanged(object sender, EventArgs e)
        {
            UpdateHeader(previewGrid, sourceHeader);
        }
        private void OnDestinationGridChanged(object sender, EventArgs e)
        {
            UpdateHeader(destinationGrid, destinationHeader);
            bool hasSelection;
            // Only a selected row with a key value loads its study folder; an empty selection or a
            // row without a value loads nothing.
            if (SelectedRowsProxy.Call(destinationGrid) != null && CountProxy.Call(SelectedRowsProxy.Call(destinationGrid)) > 0) {
                hasSelection = (RowValueProxy.Call(ItemAtProxy.Call(SelectedRowsProxy.Call(destinationGrid), 0)) != null);
            }
            else {
                hasSelection = false;
            }
            if (hasSelection) {
                LoadDicomFolder(PathJoinProxy.Invoke(GetWorkingFolder(), StringResources.GetString(7775), SharedStateHolder11.Call(RowValueProxy.Call(ItemAtProxy.Call(SelectedRowsProxy.Call(destinationGrid), 0)))));
            }
        }
        private void AddRowToGrid(KryptonDataGridView grid, DataGridViewRow row)
        {
            if (ThreadGuard.Call(grid)) {
                // The synchronous invoker waits here, so the row has left the grid before
                // CopyRowFiles goes on to the destination grid and deletion.
                ControlSyncInvoker.Invoke(this, new DicomExportForm.RowActionHandler(AddRowToGrid), new object[]{grid, row});
                return;
            }
            RowsRemoveProxy.Call(LinkHost.Call(grid), row);
            // The action button needs at least one row in the preview grid as well as an unchecked
            // toggle box.
            KilnHolder.Call(actionButtonSpec, HolderSixty.Call(LinkHost.Call(previewGrid)) > 0 && !CheckedProxy.Call(toggleCheckBox));
        }
    }
}
