/*
 * Merges a row from another grid into the given grid on the form's thread. If the grid already
 * holds a row with the same tag and first-cell value, that row's numeric column (and, for grid 2,
 * its byte size) grows by the source row's values. Otherwise the source row is copied in as a new
 * row. A digit in the grid's name picks the matching rule and the column names, and the
 * destination header total is refreshed after changes.
 */
using System.Linq;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        /// <summary>
        /// 嘗試改數據
        /// </summary>
        private void ApplyRowSelection(
            KryptonDataGridView grid,
            DataGridViewRow sourceRow,
            bool selectRow = false
        )
        {
            // Called from another thread, the method re-invokes itself synchronously on the form's
            // thread with the same arguments, then returns.
            if (grid.InvokeRequired)
            {
                this.Invoke(
                    new RowSelectHandler(ApplyRowSelection),
                    new object[]
                    {
                        grid,
                        sourceRow,
                        selectRow
                    });
                return;
            }

            // The fifth character of the grid name must be a digit. It selects the case below and
            // is appended to column names, so a 2 targets the column named by resource 11299
            // followed by 2. Digits other than 1 or 2 match no case, so a new row is always added.
            short gridIndex = short.Parse(grid.Name.Substring(4, 1));
            foreach (DataGridViewRow row in grid.Rows)
            {
                switch (gridIndex)
                {
                    case 1:
                        if (Equals(row.Tag, sourceRow.Tag) &&
                            Equals(row.Cells[0].Value, sourceRow.Cells[0].Value))
                        {
                            // Adds the integer in source cell 6 to the matching row, so 3 plus 2
                            // gives 5, then returns without adding a row.
                            row.Cells[StringResources.GetString(11314) + gridIndex].Value =
                                int.Parse(row.Cells[StringResources.GetString(11314) + gridIndex].Value.ToString()) +
                                int.Parse(sourceRow.Cells[6].Value.ToString());
                            if (selectRow)
                                row.Selected = true;
                            return;
                        }

                        break;
                    case 2:
                        bool matches;
                        // Grid 2 only merges into rows whose first cell carries no tag.
                        if (row.Cells[0].Tag == null && Equals(row.Tag, sourceRow.Tag))
                            matches = Equals(row.Cells[0].Value, sourceRow.Cells[0].Value);
                        else
                            matches = false;

                        if (matches)
                        {
                            row.Cells[StringResources.GetString(11314) + gridIndex].Value =
                                int.Parse(row.Cells[StringResources.GetString(11314) + gridIndex].Value.ToString()) +
                                int.Parse(sourceRow.Cells[6].Value.ToString());
                            // The size total is kept as a long in the cell's Tag, summed with the
                            // source row's last-cell Tag, and shown formatted in Value. A parse
                            // failure is swallowed, leaving the count change already made.
                            try
                            {
                                row.Cells[StringResources.GetString(11299) + gridIndex].Tag =
                                    long.Parse(row.Cells[StringResources.GetString(11299) + gridIndex].Tag.ToString()) +
                                    long.Parse(sourceRow.Cells[sourceRow.Cells.Count - 1].Tag.ToString());
                                row.Cells[StringResources.GetString(11299) + gridIndex].Value =
                                    FormatSize(long.Parse(row.Cells[StringResources.GetString(11299) + gridIndex].Tag.ToString()), 0);
                                UpdateHeaderTotal(grid, destinationHeader);
                            }
                            catch
                            {
                                // ignored
                            }

                            if (selectRow)
                                row.Selected = true;
                            return;
                        }

                        break;
                }
            }

            // Detaching the handler keeps the add and deselect from raising the destination grid's
            // selection event. It is reattached before the final selection, so that selection does
            // raise it.
            this.destinationGrid.SelectionChanged -= OnDestinationGridChanged;

            object rowTag = sourceRow.Tag;
            // Cell values are copied by position, so both grids need the same column order.
            int newIndex = grid.Rows.Add(
                sourceRow.Cells.OfType<DataGridViewCell>()
                    .Select(cell => cell.Value)
                    .ToArray());
            grid.Rows[newIndex].Tag = rowTag;
            grid.Rows[newIndex].Selected = false;

            try
            {
                grid.Rows[newIndex].Cells[StringResources.GetString(11299) + gridIndex].Tag =
                    sourceRow.Cells[sourceRow.Cells.Count - 1].Tag;
                grid.Rows[newIndex].Cells[StringResources.GetString(11299) + gridIndex].Value =
                    FormatSize(long.Parse(grid.Rows[newIndex].Cells[StringResources.GetString(11299) + gridIndex].Tag.ToString()), 0);
            }
            catch
            {
                // ignored
            }

            this.destinationGrid.SelectionChanged += OnDestinationGridChanged;

            // The header total is recomputed here only when the new row is left unselected.
            if (selectRow)
                grid.Rows[newIndex].Selected = true;
            else
                UpdateHeaderTotal(grid, destinationHeader);
        }
    }
}
