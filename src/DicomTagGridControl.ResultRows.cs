/*
 * Adds one DICOM query result to a result grid, turning a received attribute collection into a row
 * for the study, series or instance level named in the collection. Calls made off the UI thread
 * are re-posted to the UI thread first. For each level, the grid is scanned for a row that already
 * holds the same identifier. A row is added and filled only when none is found, so repeated
 * results for one item leave a single row. Column names are read from numbered resource strings.
 */
using System;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomTagGridControl : UserControl
    {
        /// <summary>
        /// The grid and the collection are passed on unchanged when the call is re-posted, so the
        /// delegate type must take the same two arguments in the same order.
        /// </summary>
        private void AddResultRow(KryptonDataGridView dataGridView, DicomAttributeCollection dicomAttributes)
        {
            if (dataGridView.InvokeRequired)
            {
                // BeginInvoke is asynchronous. The caller returns at once and the row is added
                // later on the UI thread, so the row may not exist yet when this method returns.
                BeginInvoke(new SelectRowHandler(AddResultRow), new object[] { dataGridView, dicomAttributes });
            }
            else
            {
                // A value of -1 means no matching row has been found yet. Each branch replaces it
                // with the index of the matching row or of the newly added one.
                int idx = -1;
                // A missing level reads as an empty string after trimming. That matches none of
                // the three level strings, so no row is added and only the status report and the
                // selection-mode changes happen.
                string level = dicomAttributes[DicomTags.QueryRetrieveLevel].GetString(0, "").Trim();
                statusReporter(10, new string[] { level });
                // Selection mode is held at row-header selection while rows are added and set to
                // full-row selection at the end, whichever branch ran.
                dataGridView.SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;

                if (level.Equals(StringResources.GetString(26897)))
                {
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        // Study rows are keyed by their Tag, which holds the trimmed study
                        // instance UID. Rows without a Tag are skipped.
                        if (row.Tag != null && row.Tag.Equals(dicomAttributes[DicomTags.StudyInstanceUid].GetString(0, "").Trim()))
                        {
                            idx = row.Index;
                            break;
                        }
                    }
                    if (idx == -1)
                    {
                        idx = dataGridView.Rows.Add();
                        dataGridView.Rows[idx].Tag = dicomAttributes[DicomTags.StudyInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(14721)].Value = dicomAttributes[DicomTags.PatientsName].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(14773)].Value = dicomAttributes[DicomTags.PatientId].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27281)].Value = dicomAttributes[DicomTags.StudyId].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27304)].Value = dicomAttributes[DicomTags.StudyDate].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(14863)].Value = dicomAttributes[DicomTags.StudyDescription].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27331)].Value = dicomAttributes[DicomTags.AccessionNumber].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27356)].Value = dicomAttributes[DicomTags.PatientsSex].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27387)].Value = dicomAttributes[DicomTags.PatientsBirthDate].GetString(0, "").Trim();
                        // A non-empty age is appended to the birth-date cell between two resource
                        // strings. For example, birth date 19700101 with age 053Y gives 19700101,
                        // then the first resource string, then 053Y, then the second.
                        if (!dicomAttributes[DicomTags.PatientsAge].GetString(0, "").Trim().Equals(""))
                        {
                            DataGridViewCell cell = dataGridView.Rows[idx].Cells[StringResources.GetString(27387)];
                            cell.Value = string.Concat(cell.Value, StringResources.GetString(27430), dicomAttributes[DicomTags.PatientsAge].GetString(0, "").Trim(), StringResources.GetString(7925));
                        }
                    }
                }
                else if (level.Equals(StringResources.GetString(26908)))
                {
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        // Series rows are matched on the series UID held in the first cell. Their
                        // Tag holds the parent study UID, so the Tag alone can't tell two series
                        // of one study apart.
                        if (row.Tag != null && row.Cells[0].Value.Equals(dicomAttributes[DicomTags.SeriesInstanceUid].GetString(0, "").Trim()))
                        {
                            idx = row.Index;
                            break;
                        }
                    }
                    if (idx == -1)
                    {
                        idx = dataGridView.Rows.Add();
                        dataGridView.Rows[idx].Tag = dicomAttributes[DicomTags.StudyInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[0].Value = dicomAttributes[DicomTags.SeriesInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(9073)].Value = dicomAttributes[DicomTags.PatientId].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27435)].Value = dicomAttributes[DicomTags.Modality].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27470)].Value = dicomAttributes[DicomTags.SeriesNumber].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27501)].Value = dicomAttributes[DicomTags.NumberOfSeriesRelatedInstances].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27526)].Value = dicomAttributes[DicomTags.SeriesDate].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27553)].Value = dicomAttributes[DicomTags.SeriesDescription].GetString(0, "").Trim();
                    }
                }
                else if (level.Equals(StringResources.GetString(26921)))
                {
                    foreach (DataGridViewRow row in dataGridView.Rows)
                    {
                        // Instance rows are matched on the SOP instance UID held in the second
                        // cell. The static Equals compares the two values without calling a method
                        // on the cell value.
                        if (row.Tag != null && Equals(row.Cells[1].Value, dicomAttributes[DicomTags.SopInstanceUid].GetString(0, "").Trim()))
                        {
                            idx = row.Index;
                            break;
                        }
                    }
                    if (idx == -1)
                    {
                        idx = dataGridView.Rows.Add();
                        // The Tag again holds the study UID, and the first two cells hold the
                        // series and SOP instance UIDs used for matching.
                        dataGridView.Rows[idx].Tag = dicomAttributes[DicomTags.StudyInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[0].Value = dicomAttributes[DicomTags.SeriesInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[1].Value = dicomAttributes[DicomTags.SopInstanceUid].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27580)].Value = dicomAttributes[DicomTags.InstanceNumber].GetString(0, "").Trim();
                        dataGridView.Rows[idx].Cells[StringResources.GetString(27607)].Value = dicomAttributes[DicomTags.SopClassUid].GetString(0, "").Trim();
                    }
                }
                // This restores full-row selection after any of the three branches, and also when
                // no branch matched.
                dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            }
        }
    }
}
