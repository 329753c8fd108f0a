/*
 * Drives a three-level drill-down against the remote node chosen in PageSelector, and requests
 * moves of checked rows from that node. The query button creates a new DicomQueryHandler whose
 * results come back through ShowQueryResult. Selecting a row in ArchiveGrid re-queries to fill
 * SelectionGrid, and selecting a row in SelectionGrid re-queries to fill ReviewGrid; each step
 * clears the grids below it. The three move buttons build a StudyRootMoveScu from the checked rows
 * of one grid, taking UIDs from each row's Tag and first cells. The selection handlers reuse the
 * queryHandler field, so they depend on a query having been started first.
 */
using System;
using System.Windows.Forms;
using ClearCanvas.Dicom.Network.Scu;

namespace Interop
{
    public sealed partial class DicomTagGridControl : UserControl
    {
        void OnQueryClick(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when no node is picked, so nothing is queried and only a message
            // is shown.
            if (PageSelector.SelectedIndex == -1)
            {
                MessageBox.Show(StringResources.GetString(27636));
            }
            else
            {
                // All three grids are cleared because a new top-level query replaces every level
                // below it.
                ClearGrid(ArchiveGrid);
                ClearGrid(SelectionGrid);
                ClearGrid(ReviewGrid);
                // A new handler is created on each click and stored in the field the selection
                // handlers reuse, and the event subscriptions are attached only to this instance.
                queryHandler = new DicomQueryHandler();
                queryHandler.logSource = statusReporter;
                queryHandler.LocalAeTitle = LocalAE;
                queryHandler.PatientName = patientNameTextBox.Text.Trim();
                queryHandler.PatientId = patientIdTextBox.Text.Trim();
                queryHandler.StudyId = studyIdTextBox.Text.Trim();
                queryHandler.ReleaseCompleted += OnQueryReleased;
                queryHandler.ResultReceived += ShowQueryResult;
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                // The top-level request passes empty strings for both UID arguments, while the
                // lower levels pass values taken from the selected rows.
                queryHandler.StartQuery(item.AeTitle, item.IpAddress, item.Port, StringResources.GetString(26897), "", "");
            }
        }

        void OnStudiesSelectionChanged(object sender, EventArgs e)
        {
            // Only the first selected row is used, and with no selection the event does nothing,
            // so the lower grids keep their contents.
            if (ArchiveGrid.SelectedRows.Count > 0)
            {
                ClearGrid(SelectionGrid);
                ClearGrid(ReviewGrid);
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                // The study row's Tag supplies the first UID argument, which narrows the query to
                // that study.
                queryHandler.StartQuery(item.AeTitle, item.IpAddress, item.Port, StringResources.GetString(26908),
                    ArchiveGrid.SelectedRows[0].Tag.ToString(), "");
            }
        }

        void OnSeriesSelectionChanged(object sender, EventArgs e)
        {
            if (SelectionGrid.SelectedRows.Count > 0)
            {
                ClearGrid(ReviewGrid);
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                // Series rows hold the study UID in Tag and the series UID in their first cell, so
                // both are passed to narrow the query to one series.
                queryHandler.StartQuery(item.AeTitle, item.IpAddress, item.Port, StringResources.GetString(26921),
                    SelectionGrid.SelectedRows[0].Tag.ToString(),
                    SelectionGrid.SelectedRows[0].Cells[0].Value.ToString());
            }
        }

        void OnMoveStudiesClick(object sender, EventArgs e)
        {
            if (PageSelector.SelectedIndex == -1)
            {
                MessageBox.Show(StringResources.GetString(27636));
            }
            else
            {
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                // LocalAE is passed both first and last, around the chosen node's title, address
                // and port.
                moveScu = new StudyRootMoveScu(LocalAE, item.AeTitle, item.IpAddress, item.Port, LocalAE);
                bool found = false;
                foreach (DataGridViewRow row in ArchiveGrid.Rows)
                {
                    // The checkbox column is found by a resource-string name, and a cell that was
                    // never ticked can hold null, which is treated as unchecked.
                    object value = ((DataGridViewCheckBoxCell)row.Cells[StringResources.GetString(27695)]).Value;
                    if (value != null && (bool)value)
                    {
                        moveScu.AddStudyInstanceUid(row.Tag.ToString());
                        found = true;
                    }
                }
                // With no checked row, Move is never called; the request is disposed and a message
                // is shown instead.
                if (found)
                {
                    moveScu.Move();
                }
                else
                {
                    moveScu.Dispose();
                    MessageBox.Show(StringResources.GetString(27716), StringResources.GetString(27848));
                }
            }
        }

        void OnMoveSeriesClick(object sender, EventArgs e)
        {
            if (PageSelector.SelectedIndex == -1)
            {
                MessageBox.Show(StringResources.GetString(27636));
            }
            else
            {
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                moveScu = new StudyRootMoveScu(LocalAE, item.AeTitle, item.IpAddress, item.Port, LocalAE);
                bool found = false;
                foreach (DataGridViewRow row in SelectionGrid.Rows)
                {
                    object value = ((DataGridViewCheckBoxCell)row.Cells[StringResources.GetString(27907)]).Value;
                    if (value != null && (bool)value)
                    {
                        // Only the first checked row adds a study UID, taken from its Tag, while
                        // every checked row adds its series UID from cell 0. For example, three
                        // checked rows give one study UID and three series UIDs.
                        if (!found)
                        {
                            moveScu.AddStudyInstanceUid(row.Tag.ToString());
                            found = true;
                        }
                        moveScu.AddSeriesInstanceUid(row.Cells[0].Value.ToString());
                    }
                }
                if (found)
                {
                    moveScu.Move();
                }
                else
                {
                    moveScu.Dispose();
                    MessageBox.Show(StringResources.GetString(27928), StringResources.GetString(28062));
                }
            }
        }

        void OnMoveImagesClick(object sender, EventArgs e)
        {
            if (PageSelector.SelectedIndex == -1)
            {
                MessageBox.Show(StringResources.GetString(27636));
            }
            else
            {
                var item = PageSelector.SelectedItem as DicomTagGridControl.LevelItem;
                moveScu = new StudyRootMoveScu(LocalAE, item.AeTitle, item.IpAddress, item.Port, LocalAE);
                bool found = false;
                foreach (DataGridViewRow row in ReviewGrid.Rows)
                {
                    object value = ((DataGridViewCheckBoxCell)row.Cells[StringResources.GetString(28123)]).Value;
                    if (value != null && (bool)value)
                    {
                        // The first checked row supplies the single study UID from Tag and series
                        // UID from cell 0, and each checked row adds its SOP instance UID from
                        // cell 1. Two checked rows therefore give one study, one series and two
                        // SOP UIDs.
                        if (!found)
                        {
                            moveScu.AddStudyInstanceUid(row.Tag.ToString());
                            moveScu.AddSeriesInstanceUid(row.Cells[0].Value.ToString());
                            found = true;
                        }
                        moveScu.AddSopInstanceUid(row.Cells[1].Value.ToString());
                    }
                }
                if (found)
                {
                    moveScu.Move();
                }
                else
                {
                    moveScu.Dispose();
                    MessageBox.Show(StringResources.GetString(28144), StringResources.GetString(28282));
                }
            }
        }
    }
}
