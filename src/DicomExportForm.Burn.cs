/*
 * Collects the grid rows to export, copies their DICOM folders into one media folder under the
 * data folder, indexes every copied file in a DICOMDIR, and hands the result to an export or burn
 * step chosen by the form's combo boxes. StartBurn is the entry point. It refuses to start while
 * lastMessage holds a message or, for device 2, while the relevant queue is busy, and otherwise
 * picks one of three folder builders. BuildDicomDirectory queues a FieldSpec in files and calls
 * RunBackgroundTask, which either starts an async export on the thread pool or runs
 * RunSelectedMode on the caller's thread. For device 3, RunSelectedMode stores a message in
 * lastMessage and starts pollTimer, so later StartBurn calls only log that message while it stays
 * non-empty.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

using ComponentFactory.Krypton.Toolkit;

using ClearCanvas.Dicom;

namespace Interop
{
    public sealed partial class DicomExportForm : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        #region creat_CD
        /// <summary>
        /// Builds one media folder for the chosen rows. It groups rows by the study key column,
        /// copies each matching row's subfolders into numbered folders inside the media folder, and
        /// records every copied file in a DICOMDIR saved at its root. A failed copy returns at
        /// once, so nothing is saved or queued for that run.
        /// </summary>
        private void BuildDicomDirectory()
        {
            // Stays empty for device indices 0 and 1; it becomes the title part of the queued
            // FieldSpec.
            string titleSuffix = "";

            //根据文件生成类型 生成
            switch (deviceComboBox.SelectedIndex)
            {
                case 2: { titleSuffix = StringResources.GetString(567); break; }
                case 3: { titleSuffix = StringResources.GetString(6854); break; }
            }

            DataGridViewRow[] tempPatients = null;
            try
            {
                // All rows are taken only when the toggle is both checked and visible; otherwise
                // only the selected rows are used, so an empty selection gives no work and nothing
                // is queued.
                if (toggleCheckBox.Checked && toggleCheckBox.Visible)
                {
                    tempPatients = new DataGridViewRow[destinationGrid.Rows.Count];
                    this.destinationGrid.Rows.CopyTo(tempPatients, 0);
                }
                else
                {
                    tempPatients = new DataGridViewRow[this.destinationGrid.SelectedRows.Count];
                    this.destinationGrid.SelectedRows.CopyTo(tempPatients, 0);
                }

                var dicomDirectory = new DicomDirectory("");
                dicomDirectory.SourceApplicationEntityTitle = StringResources.GetString(7792);
                dicomDirectory.FileSetId = StringResources.GetString(9100);

                // Placeholder name. The first new study key replaces it below, so the rows of
                // every later group land in that same folder.
                string mediaFolder = string.Concat(DateTime.Now.Ticks);
                // Keys are trimmed study key values. A repeated key is skipped, since the inner
                // loop has already handled all rows with that key.
                Hashtable done = new Hashtable();

                // Shared across all groups, so numbered folders run on from one group to the next.
                // For example, two folders for the first study and one for the second give 1, 2
                // and 3.
                int folderNumber = 1;
                foreach (DataGridViewRow modalityRow in tempPatients)
                {
                    string studyKey = (modalityRow.Cells[StringResources.GetString(9073)].Value.ToString().Trim());
                    if (!done.ContainsKey(studyKey))
                    {
                        done.Add(studyKey, "");
                    }
                    else
                    {
                        continue;
                    }

                    string name = Regex.Replace(modalityRow.Cells[StringResources.GetString(8962)].Value.ToString().Trim(), StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), "");
                    // The first group names the one media folder of the selection; the ticks keep
                    // it apart from earlier exports.
                    if (done.Count == 1) mediaFolder = name + StringResources.GetString(8993) + DateTime.Now.Ticks;

                    foreach (DataGridViewRow patientRow in tempPatients)
                    {
                        SetLastRunTime(DateTime.Now);
                        // A value in the second cell marks a row as already taken, so the row is
                        // skipped; the catch block clears that cell to release the rows.
                        if (patientRow.Cells[1].Value != null) continue;
                        if (patientRow.Cells[StringResources.GetString(9073)].Value.ToString().Trim() != studyKey) continue;

                        // 生成 DICOM 目录结构
                        string tempDicomPath = string.Concat(GetDataFolder(), StringResources.GetString(8996), mediaFolder);
                        if (!Directory.Exists(tempDicomPath))
                        {
                            Directory.CreateDirectory(tempDicomPath);
                        }

                        // Each subfolder of the row's source folder, found by the row's Tag,
                        // becomes one numbered folder whose number is padded by PadFileName.
                        foreach (string sourceDicomDirectory in Directory.GetDirectories(string.Concat(GetDataFolder(), StringResources.GetString(9009), patientRow.Tag), StringResources.GetString(3957), SearchOption.TopDirectoryOnly))
                        {
                            string destinationFolder = string.Concat(new string[] { GetDataFolder(), StringResources.GetString(8996), mediaFolder, StringResources.GetString(8844), PadFileName(folderNumber.ToString(), StringResources.GetString(9030)) });
                            if (!CopyDirectory(string.Concat(GetDataFolder(), StringResources.GetString(9009), patientRow.Tag, StringResources.GetString(8844), Path.GetFileName(sourceDicomDirectory)), destinationFolder, false)) return;

                            string relativePath = "";
                            foreach (string file in Directory.GetFiles(destinationFolder, StringResources.GetString(3957), SearchOption.AllDirectories))
                            {
                                // The part of the path after the study folder name, minus its
                                // leading separator, becomes the file's ID in the index. For
                                // example, ...\<mediaFolder>\A\B.dcm gives "A\B.dcm".
                                relativePath = Regex.Split(file, Regex.Escape(mediaFolder), RegexOptions.IgnoreCase)[1].Substring(1);
                                dicomDirectory.AddFile(file, relativePath);
                            }

                            folderNumber++;
                        }
                        // The first cell records which media folder the row went into.
                        patientRow.Cells[0].Value = mediaFolder;
                    }
                }
                // folderNumber is still 1 when no subfolder was copied, so in that case no
                // DICOMDIR is written and no item is queued.
                if (folderNumber > 1)
                {
                    dicomDirectory.Save(string.Concat(GetDataFolder(), StringResources.GetString(8996), mediaFolder, StringResources.GetString(9035)));

                    // An extra folder picked in folderCombo is merged into the media root, unless
                    // the combo shows its placeholder text or the path no longer exists.
                    if ((folderCombo.SelectedIndex != -1) && folderCombo.Text != StringResources.GetString(9054) && Directory.Exists(folderCombo.SelectedValue.ToString()))
                    {
                        if (!CopyDirectory(folderCombo.SelectedValue.ToString(), string.Concat(GetDataFolder(), StringResources.GetString(8996), mediaFolder), false))
                            return;
                    }

                    FieldSpec iTem = new FieldSpec(titleSuffix, string.Concat(GetDataFolder(), StringResources.GetString(8996), mediaFolder), "", mediaFolder, true, false);
                    files.Add(iTem);
                }
                // Any writable item in files, including items queued earlier, triggers the export
                // step.
                if (files.Cast<FieldSpec>().Where(r => !r.IsReadOnly).Count() > 0)
                {
                    RunBackgroundTask();
                }
            }
            catch (Exception exception)
            {
                AppendLog(exception.Message);

                // Releases every collected row so it can be chosen again. Each row has its own
                // try, so one failure does not stop the rest.
                foreach (DataGridViewRow patientRow in tempPatients)
                {
                    try
                    {
                        patientRow.Cells[1].Value = null;
                        patientRow.ReadOnly = false;
                    }
                    catch (Exception exception2)
                    {
                        AppendLog(exception2.Message);
                    }
                }
            }
        }

        /// <summary>
        /// Copies a file or a folder tree into filepath, recursing into subfolders, and returns
        /// false after logging the first error. File.Copy is called without overwrite, so an
        /// existing target file makes the copy fail.
        /// </summary>
        private bool CopyDirectoryTree(string sourcePath, string filepath)
        {
            try
            {
                Dispatch(63, new string[] { StringResources.GetString(9117) + sourcePath });
                // When the target path names this particular file, its parent folder is used as
                // the destination instead.
                if (Path.GetFileName(filepath) == StringResources.GetString(9134))
                {
                    filepath = Path.GetDirectoryName(filepath);
                }

                // Reads the last character, so filepath must not be empty at this point.
                if (filepath[filepath.Length - 1] != Path.DirectorySeparatorChar)
                {
                    filepath = filepath + Path.DirectorySeparatorChar;
                }
                if (!Directory.Exists(filepath))
                {
                    Directory.CreateDirectory(filepath);
                }
                // A single file, such as a zip, is copied into the target folder.
                var allFiles = File.Exists(sourcePath) ? new[] { sourcePath } : Directory.GetFileSystemEntries(sourcePath);
                foreach (string fileName in allFiles)
                {
                    if (Directory.Exists(fileName))
                    {
                        if (!CopyDirectoryTree(fileName, Path.Combine(filepath, Path.GetFileName(fileName))))
                            return false;
                    }
                    else
                        File.Copy(fileName, Path.Combine(filepath, Path.GetFileName(fileName)), false);
                }
                // Clears the status message once the tree is done; a failing nested call returns
                // before reaching this line.
                Dispatch(63, new string[] { "" });
                return true;
            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
                return false;
            }
        }

        #endregion

        #region auto_run_CD
        private void StartBurn()
        {
            // A non-empty lastMessage means a device-3 polling run is pending, so the message is
            // logged and nothing new starts.
            if (lastMessage != "")
            {
                AppendLog(lastMessage);
            }
            else
            {
                if (deviceComboBox.SelectedIndex == 2)
                {
                    // Which queue counts depends on HasRequiredRuntime, matching the dashboard or
                    // burner panel that RunSelectedMode picks for device 2.
                    bool busy = (HasRequiredRuntime() && fileQueue != null && fileQueue.IsBusy())
                        || (!HasRequiredRuntime() && pendingQueue != null && pendingQueue.IsBusy());
                    if (busy)
                    {
                        AppendLog(StringResources.GetString(9149));
                        return;
                    }
                }
                AppendLog(StringResources.GetString(9238));
                // The auto-start box wins over the toggle, and the last branch covers every
                // remaining case.
                if (autoStartCheckBox.Checked) BuildMediaFoldersPerRow();
                else if (toggleCheckBox.Checked) BuildMediaFoldersPerStudy();
                else if (!toggleCheckBox.Checked) BuildDicomDirectory();
            }
        }

        /// <summary>
        /// Task.Run puts the async export on the thread pool without awaiting it, so this method
        /// returns at once and the export's exceptions are not seen here. Other selector values run
        /// RunSelectedMode on the calling thread.
        /// </summary>
        private void RunBackgroundTask()
        {
            if (selectorCombo.SelectedIndex == 1)
            {
                Task.Run(() => ExportFilesAsync());
            }
            else if (selectorCombo.SelectedIndex == 2)
            {
                Task.Run(() => ExportSelectedAsync());
            }
            else RunSelectedMode();
        }

        private void RunSelectedMode()
        {
            if (deviceComboBox.SelectedIndex == 0)
            {
                ExportSelectedFiles();
            }
            else if (deviceComboBox.SelectedIndex == 1)
            {
                ExportToDevice();
            }
            else if (deviceComboBox.SelectedIndex == 3)
            {
                try
                {
                    // Set before the timer check, so StartBurn refuses new runs while this message
                    // stays set.
                    lastMessage = StringResources.GetString(9271);
                    if (pollTimer.Enabled)
                    {
                        AppendLog(lastMessage);
                        return;
                    }

                    pollTimer.Enabled = true;
                    pollTimer.Start();
                    Dispatch(30, new string[] { StringResources.GetString(497) });
                }
                catch (Exception ex)
                {
                    AppendLog(ex.Message);
                    // Cleared on failure so that a later StartBurn is not blocked by a run that
                    // never started.
                    lastMessage = "";
                }
            }
            else if (deviceComboBox.SelectedIndex == 2)
            {
                if (HasRequiredRuntime())
                {
                    // BeginInvoke posts the call to the form's UI thread and returns without
                    // waiting, so the queueing runs on the UI thread even when this method is
                    // called from another thread.
                    this.BeginInvoke(new MethodInvoker(QueueOnDashboard));
                }
                else
                {
                    this.BeginInvoke(new MethodInvoker(QueueOnBurnerPanel));
                }
            }
        }
        #endregion
    }
}
