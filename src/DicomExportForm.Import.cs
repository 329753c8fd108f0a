/*
 * Copies DICOM files chosen by the user into a study, patient-name and series folder tree under
 * the data folder, and adds a summary row to the preview grid. ImportFile records the time of each
 * successful copy and, when no secondary association is set, copies the primary one into it.
 * OnImportClick requires that association and a gap of at least idleThreshold seconds since that
 * time. It then clears the association and starts a one-second timer running OnPollTick.
 * OnPollTick steps pollStage through Dispatch calls and stops early when a new import refreshes
 * the run time or sets the association again.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        /// <summary>
        /// Returns true only after the copy, grid update and run-time update all complete; a
        /// missing UID or any thrown exception is logged and gives false.
        /// </summary>
        private bool ImportFile(string sourcePath)
        {
            DicomUid sopInstanceUid = null;
            try
            {
                string studyUid = null;
                string seriesUid = null;
                string text = null;     // Patient's Name, used as folder name
                short seriesNumber = 0;
                var dicomFile = new DicomFile();
                // Pixel data is left out of the data set, so only tags are read here; the whole
                // source file is still copied later.
                dicomFile.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, sourcePath);
                // Each UID lookup runs only if the one before it succeeded, so hasUids ends true
                // only when the SOP instance, series and study UIDs are all present.
                var hasUids = dicomFile.DataSet[DicomTags.SopInstanceUid].TryGetUid(0, out sopInstanceUid);
                if (hasUids)
                    hasUids = dicomFile.DataSet[DicomTags.SeriesInstanceUid].TryGetString(0, out seriesUid);
                if (hasUids)
                    hasUids = dicomFile.DataSet[DicomTags.StudyInstanceUid].TryGetString(0, out studyUid);

                // Series number and patient name are optional: their lookup results are discarded,
                // and the name gets fallbacks below.
                _ = dicomFile.DataSet[DicomTags.SeriesNumber].TryGetInt16(0, out seriesNumber);
                _ = dicomFile.DataSet[DicomTags.PatientsName].TryGetString(0, out text);
                if (text == null || text == "")
                    text = StringResources.GetString(8650);
                // The match built around ExportFolder is removed; a name made only of that match
                // becomes empty and takes the second fallback.
                text = Regex.Replace(text,
                    StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), "");
                if (text == null || text == "")
                    text = StringResources.GetString(8679);
                // Names longer than 8 characters keep their first 7: a 12-character name becomes 7
                // characters, while an 8-character name stays whole.
                if (text.Length > 8) {
                    text = text.Substring(0, 7);
                }
                text = ToFolderName(text);

                if (!hasUids)
                {
                    AppendLog(StringResources.GetString(8690));
                    return false;
                }

                if (!Directory.Exists(GetDataFolder()))
                {
                    _ = Directory.CreateDirectory(GetDataFolder());
                }

                var stringBuilder = new StringBuilder();
                _ = stringBuilder.AppendFormat(StringResources.GetString(8813),
                    GetDataFolder(), Path.DirectorySeparatorChar, ToFolderName(studyUid), Path.DirectorySeparatorChar, text);
                // The existence check uses the path with a resource suffix added, while creation
                // uses the bare path; Directory.CreateDirectory does not fail on an existing
                // folder.
                var targetFolder = stringBuilder + StringResources.GetString(8844);
                if (!Directory.Exists(targetFolder))
                {
                    _ = Directory.CreateDirectory(stringBuilder.ToString());
                }

                // This is captured before the series part is appended, so the grid size covers
                // every series under this study and name folder.
                var studyFolder = stringBuilder.ToString();
                _ = stringBuilder.AppendFormat(StringResources.GetString(8847), StringResources.GetString(8844),
                    PadFileName(Convert.ToString(seriesNumber), StringResources.GetString(8860)));
                targetFolder = stringBuilder + StringResources.GetString(8844);
                if (!Directory.Exists(targetFolder))
                {
                    _ = Directory.CreateDirectory(stringBuilder.ToString());
                }

                // Numbering starts at the folder's file count and moves up while a file with that
                // padded number exists.
                var fileNumber = GetFileCount(stringBuilder.ToString());
                // For example, a folder holding files 0, 1 and 3 gives a count of 3; 3 exists, so
                // the new file gets 4.
                while (File.Exists(stringBuilder.ToString() + Path.DirectorySeparatorChar.ToString() + PadFileName(Convert.ToString(fileNumber), "")))
                {
                    fileNumber++;
                }

                _ = stringBuilder.AppendFormat(StringResources.GetString(8847),
                    Path.DirectorySeparatorChar, PadFileName(Convert.ToString(fileNumber), ""));
                // Overwrite is off, so if a file takes the chosen name after the check, Copy
                // throws and the catch returns false.
                File.Copy(sourcePath, stringBuilder.ToString(), false);
                Thread.Sleep(1);
                var patientName = dicomFile.DataSet[DicomTags.PatientsName].GetString(0, "");
                // The grid name is neither truncated nor sanitized, and the ExportFolder match is
                // replaced with a resource string rather than removed.
                patientName = Regex.Replace(patientName,
                    StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925),
                    StringResources.GetString(6709));
                var studyDateText = dicomFile.DataSet[DicomTags.StudyDate].GetString(0, "");
                try
                {
                    // An unparsable StudyDate leaves the raw tag string in studyDateText.
                    var studyDate = dicomFile.DataSet[DicomTags.StudyDate].GetDateTime(0);
                    // A null result makes Value throw, which the empty catch also absorbs.
                    studyDateText = studyDate.Value.ToString(DateFormat);
                }
                catch
                {
                }

                // The patient ID goes through Convert.ToString on the attribute object, not
                // GetString.
                AddOrUpdateRow(previewGrid.Name,
                    dicomFile.DataSet[DicomTags.StudyInstanceUid].GetString(0, ""), patientName,
                    Convert.ToString(dicomFile.DataSet[DicomTags.PatientId]), studyDateText,
                    dicomFile.DataSet[DicomTags.StudyDescription].GetString(0, ""),
                    dicomFile.DataSet[DicomTags.Modality].GetString(0, ""),
                    dicomFile.DataSet[DicomTags.AccessionNumber].GetString(0, ""),
                    dicomFile.DataSet[DicomTags.ReferringPhysiciansName].GetString(0, ""),
                    -1, GetDirectorySize(studyFolder));
                AppendLog(string.Concat(StringResources.GetString(8865), sopInstanceUid,
                    StringResources.GetString(8894), patientName));
                // OnImportClick and OnPollTick compare this time with idleThreshold, so a fresh
                // import delays the import step and can end a running poll sequence.
                SetLastRunTime(DateTime.Now);
                // Only an empty secondary association is filled; one already set is kept.
                if (GetSecondaryAssociation() == null) SetSecondaryAssociation(GetPrimaryAssociation());
                Thread.Sleep(1);
            }
            catch (Exception ex)
            {
                // Only the message is logged; folders already created or a copied file stay in
                // place.
                AppendLog(ex.Message);
                return false;
            }

            return true;
        }

        private static string ToFolderName(string value)
        {
            var invalid = Path.GetInvalidFileNameChars();
            var name = new string(value.Select(c => invalid.Contains(c) ? '_' : c).ToArray());
            // A result made only of dots and spaces, such as ".." or " . ", has its dots turned
            // into underscores ("__", " _ "), so it cannot name a parent folder; an empty string
            // stays empty.
            if (name.Trim('.', ' ').Length == 0)
                name = name.Replace('.', '_');
            return name;
        }

        private void OnBrowseClick(object sender, EventArgs e)
        {
            using var openFileDialog = new OpenFileDialog();
            openFileDialog.Filter = StringResources.GetString(8905);
            openFileDialog.Multiselect = true;
            // Any result other than Cancel proceeds. Directories are skipped, and ImportFile logs
            // its own failures.
            if (openFileDialog.ShowDialog(this) != DialogResult.Cancel)
            {
                var fileNames = openFileDialog.FileNames;
                foreach (var item in fileNames)
                {
                    if (!Directory.Exists(item))
                    {
                        ImportFile(item);
                    }
                }
            }
        }

        /// <summary>
        /// Runs on a thread-pool thread each second. v is true when a secondary association is set
        /// again or the last import is under idleThreshold seconds old.
        /// </summary>
        private void OnPollTick(object obj)
        {
            bool v;
            if (GetSecondaryAssociation() == null)
            {
                var span = DateTime.Now - GetLastRunTime();
                v = span.TotalSeconds < idleThreshold;
            }
            else v = true;
            if (v)
            {
                Dispatch(39, Array.Empty<string>());
                pollStage = 0;
                // Stopping resets pollStage and disposes the timer, so a later OnImportClick
                // starts again from stage 0.
                backgroundTimer.Dispose();
            }
            else
            {
                if (pollStage == 0)
                {
                    if (!lastMessage.Equals("")) return;

                    bool busy;
                    // With the required runtime present, fileQueue decides whether to wait;
                    // without it, pendingQueue does.
                    if (!HasRequiredRuntime() || !fileQueue.IsRunning())
                        busy = !HasRequiredRuntime() && pendingQueue.IsRunning();
                    else
                        busy = true;
                    if (busy) return;

                    pollStage = 1;
                    // Execution falls through in the same tick, so stage 1 also dispatches 50 and
                    // leaves pollStage at 2.
                    Dispatch(40, Array.Empty<string>());
                }

                // Traced from stage 0: tick one dispatches 40 and 50 (stage 2), the next three
                // dispatch 50 (stages 3, 4, 5), and the fifth disposes the timer and dispatches
                // 80.
                if (pollStage == 5)
                {
                    backgroundTimer.Dispose();
                    pollStage = 0;
                    Dispatch(80, Array.Empty<string>());
                }
                else
                {
                    Dispatch(50, Array.Empty<string>());
                    pollStage++;
                }
            }
        }

        /// <summary>
        /// Proceeds only when not busy, the preview grid has rows, a secondary association exists,
        /// idleThreshold seconds have passed since the last import, and toggleCheckBox is checked.
        /// </summary>
        private void OnImportClick(object state)
        {
            var context = new RowFilterContext();
            context.Form = this;
            List<DataGridViewRow> list;
            TimerCallback callback;
            bool skip = true;
            if (!isBusy && previewGrid.Rows.Count != 0 && GetSecondaryAssociation() != null)
            {
                var span = DateTime.Now - GetLastRunTime();
                if (span.TotalSeconds >= idleThreshold)
                {
                    skip = !toggleCheckBox.Checked;
                }
            }

            if (skip) return;
            foreach (DataGridViewRow row in destinationGrid.Rows)
                if (row.Cells[0].Value != null)
                    return;

            list = previewGrid.Rows.OfType<DataGridViewRow>().ToList();
            // cleanupTimer fires after 3 seconds and every 3 seconds after that; any earlier poll
            // timer is disposed.
            _ = cleanupTimer.Change(3000, 3000);
            if (backgroundTimer != null) backgroundTimer.Dispose();
            context.Keyword = GetSecondaryAssociation().CalledAE;
            // Clearing the association makes OnPollTick stop early if an import sets it again.
            SetSecondaryAssociation(null);
            context.Found = false;
            // Found is read after every row has passed through CheckRow; if it stays false, the
            // association remains cleared and no timer runs.
            list.ForEach(context.CheckRow);
            if (!context.Found) return;
            callback = OnPollTick;
            // The stage is reset before the timer starts, since its first tick runs at once.
            pollStage = 0;
            backgroundTimer = new System.Threading.Timer(callback, null, 0, 1000);
        }
    }
}
