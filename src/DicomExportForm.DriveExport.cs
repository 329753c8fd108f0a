/*
 * Copies queued study folders to the drive chosen in SelectedDevice, along two routes: a
 * poll-timer tick that runs ExportState.RunExport for each queued item passing
 * HandlerCache.Instance.IsWritableKey, and ExportWorker.DoWork, which copies one item into a
 * timestamped folder for a background worker. Both routes report through Dispatch codes and
 * AppendLog, and both copy with CopyFolder. RunExport either copies the folder to a location
 * picked by the radio buttons or, with the overwrite box checked, first builds a
 * password-protected zip whose password comes from DICOM header fields. On a failed copy the timer
 * route deletes the source folder, and the worker route cancels its run.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.ComponentModel;
using ComponentFactory.Krypton.Toolkit;
using ClearCanvas.Dicom;
using Ionic.Zip;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        /// <summary>
        /// Device 3: each tick copies the queued drive items to the selected drive; RunExport
        /// stops the timer once a drive is there.
        /// </summary>
        private void OnPollTimerTick(object sender, EventArgs e)
        {
            // One ExportState is shared by all RunExport calls in this tick. Each call that gets
            // past the drive check clears IsPending first and sets it true only after a successful
            // copy, so afterwards IsPending reflects the last such item.
            ExportState state = new ExportState();
            state.Owner = this;
            // ToList takes a snapshot before the loop, which lets RunExport remove items from
            // files while the loop runs without breaking the enumeration.
            System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<FieldSpec>(files), HandlerCache.Instance.IsWritableKey)).ForEach(state.RunExport);
            // A successful copy ends with the eject that the drives tab's box asks for.
            if (state.IsPending)
                Dispatch(82, new string[]{""});
        }

        private sealed partial class ExportState
        {
            /// <summary>
            /// Exports one queued item. e.Label is the source folder, and e.Group names the item in
            /// the log, in Dispatch messages and in the first column of destinationGrid.
            /// </summary>
            internal void RunExport(FieldSpec e)
            {
                Owner.Dispatch(81, new string[]{""});
                // With no drive selected the item is skipped before the timer is stopped, so the
                // timer keeps running and a later tick tries again.
                if (Owner.SelectedDevice == null)
                {
                    Owner.AppendLog(StringResources.GetString(38099));
                    return;
                }
                DicomExportForm.lastMessage = "";

                // The timer is stopped before the copy so later ticks cannot start another export
                // of the same items while this one runs; nothing here restarts it.
                Owner.pollTimer.Enabled = false;
                Owner.pollTimer.Stop();
                IsPending = false;
                Owner.AppendLog(string.Concat(StringResources.GetString(38251), e.Group));
                Owner.Dispatch(60, new string[]{e.Group, StringResources.GetString(10129)});

                var message = "";
                DateTime dateValue;
                // The first radio button gives a folder named from the current time (format from
                // resource 38266) under the drive. The network radio keeps the source folder's own
                // name under the drive, and otherwise the drive root is used.
                if (Owner.firstRadioButton.Checked)
                {
                    string folder = ((VolumeNode)Owner.SelectedDevice).DriveName;
                    dateValue = DateTime.Now;
                    message = Path.Combine(folder, dateValue.ToString(StringResources.GetString(38266)));
                }
                else if (Owner.networkRadio.Checked) {
                    message = Path.Combine(((VolumeNode)Owner.SelectedDevice).DriveName, Path.GetFileName(e.Label));
                }
                else {
                    message = string.Concat(new String[] { ((VolumeNode)Owner.SelectedDevice).DriveName });
                }

                string destPath = "";
                // In overwrite mode message is replaced below by the drive root, so the choice
                // above only affects the plain copy in the else branch.
                if (Owner.overwriteCheckBox.Checked) {
                    // state counts matching grid rows. The first match sets it to 1 and the
                    // increment after the switch makes it 2, so only the first row whose first
                    // cell equals e.Group is zipped and copied.
                    int state = 0;
                    var rows = ((System.Collections.IEnumerable)Owner.destinationGrid.Rows).GetEnumerator();
                    try
                    {
                        while (rows.MoveNext())
                        {
                            var row = (DataGridViewRow)rows.Current;
                            if (row.Cells[0].Value != null && string.Equals(row.Cells[0].Value.ToString(), e.Group))
                            {
                                // Header fields come from the first file under the source tree
                                // that matches pattern 3957, is not named as resource 7792, and
                                // loads; files that throw are skipped. Pixel data is not kept
                                // because only patient fields are read.
                                var files = Directory.GetFiles(e.Label, StringResources.GetString(3957), SearchOption.AllDirectories);
                                var file = new ClearCanvas.Dicom.DicomFile();
                                foreach (var i in files)
                                {
                                    try {
                                        if (!string.Equals(Path.GetFileName(i), StringResources.GetString(7792))) {
                                            file.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, i);
                                            break;
                                        }
                                    } catch {
                                    }
                                }
                                switch (state) {
                                    case 0:
                                        state = 1;

                                        var patientName = System.Text.RegularExpressions.Regex.Replace(file.DataSet[DicomTags.PatientsName].GetString(0, ""), string.Concat(StringResources.GetString(7902), DicomExportForm.ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)).Trim();
                                        var patientId = System.Text.RegularExpressions.Regex.Replace(file.DataSet[DicomTags.PatientId].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                        var otherIds = System.Text.RegularExpressions.Regex.Replace(file.DataSet[DicomTags.OtherPatientIds].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                        var date = file.DataSet[DicomTags.PatientsBirthDate].ToString().Trim();
                                        var sex = file.DataSet[DicomTags.PatientsSex].ToString().Trim();
                                        // A birth date of at least eight characters is reparsed
                                        // and shown in the current culture's short date format. If
                                        // parsing throws, the raw trimmed text stays.
                                        if (!(date.Length < 8))
                                        {
                                            try
                                            {
                                                DateTime? birthDate = file.DataSet[DicomTags.PatientsBirthDate].GetDateTime(0);
                                                dateValue = birthDate.Value;
                                                date = dateValue.ToShortDateString();
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        Owner.AppendLog(string.Concat(StringResources.GetString(9848), e.Group, StringResources.GetString(9891)));
                                        var zip = new Ionic.Zip.ZipFile();
                                        var password = StringResources.GetString(9900);
                                        // Password by naming index: 0 is the birth date, 1 the
                                        // patient ID, 2 the archive name text box and 3 a combined
                                        // value. An empty result, or any other index, keeps the
                                        // default from resource 9900.
                                        switch (Owner.namingComboBox.SelectedIndex) {
                                            case 2:
                                                password = !string.Equals(Owner.archiveNameTextBox.Text.Trim(), "") ? Owner.archiveNameTextBox.Text.Trim() : StringResources.GetString(9900);
                                                break;
                                            case 1:
                                                password = !string.Equals(patientId, "") ? patientId : StringResources.GetString(9900);
                                                break;
                                            case 0:
                                                password = !string.Equals(date, "") ? date : StringResources.GetString(9900);
                                                break;
                                            case 3:
                                                var custom = "";
                                                try
                                                {
                                                    // The last four characters of the patient ID are
                                                    // followed by the date with pattern 9907 removed. An
                                                    // ID shorter than four characters makes Substring
                                                    // throw, so custom stays empty and the default
                                                    // password is used.
                                                    custom = string.Concat(patientId.Substring(patientId.Length - 4, 4), System.Text.RegularExpressions.Regex.Replace(date, StringResources.GetString(9907), ""));
                                                }
                                                catch
                                                {
                                                }
                                                password = !string.Equals(custom, "") ? custom : StringResources.GetString(9900);
                                                break;
                                        }

                                        zip.Password = password;
                                        // The zip holds the item's folder under the data folder
                                        // and is saved beside that folder with the suffix from
                                        // resource 9891.
                                        var fileZip = zip.AddDirectory(string.Concat(DicomExportForm.GetDataFolder(), StringResources.GetString(8996), e.Group));
                                        zip.Save(string.Concat(DicomExportForm.GetDataFolder(), StringResources.GetString(8996), e.Group, StringResources.GetString(9891)));
                                        zip.Dispose();
                                        Owner.AppendLog(string.Concat(StringResources.GetString(9922), e.Label, StringResources.GetString(9951), password));
                                        message = string.Concat(new string[]{((VolumeNode)Owner.SelectedDevice).DriveName});
                                        destPath = StringResources.GetString(9891);
                                        // The copy source is e.Label with the same suffix
                                        // appended, and the target is the drive root. Overwrite is
                                        // true here because this branch only runs when the box is
                                        // checked.
                                        if (Owner.CopyFolder(string.Concat(e.Label, destPath), message, Owner.overwriteCheckBox.Checked)) {
                                            // On success the item leaves the queue, and IsPending
                                            // makes OnPollTimerTick send its follow-up dispatch.
                                            Owner.files.Remove(e);
                                            Owner.Dispatch(62, new string[]{e.Group, ""});
                                            IsPending = true;
                                        } else {
                                            // On failure the item is dropped from the queue, its
                                            // source folder is deleted recursively with errors
                                            // only logged, and the error is reported. The return
                                            // ends the row loop, and the finally block still
                                            // disposes the enumerator.
                                            IsPending = false;
                                            Owner.pollTimer.Enabled = false;
                                            Owner.pollTimer.Stop();
                                            Owner.files.Remove(e);

                                            try {
                                                Directory.Delete(e.Label, true);
                                            } catch (Exception ex) {
                                                Owner.AppendLog(ex.Message);
                                            }
                                            Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                                            Owner.AppendLog(StringResources.GetString(11005));
                                            Owner.Dispatch(63, new string[]{""});
                                            return;
                                        }
                                        break;
                                }
                                state++;
                            }
                        }
                    }
                    finally
                    {
                        // The row enumerator is disposed only if it implements IDisposable, the
                        // same step foreach takes.
                        var disposable = rows as IDisposable;
                        if (disposable != null) disposable.Dispose();
                    }
                }
                else
                {
                    // Plain mode copies the source folder to the destination chosen above without
                    // overwriting.
                    if (Owner.CopyFolder(e.Label, message, false))
                    {
                        Owner.files.Remove(e);
                        Owner.Dispatch(62, new string[]{e.Group, ""});
                        IsPending = true;
                    }
                    else
                    {
                        // The failure handling matches the overwrite branch: stop the timer, drop
                        // the item, delete its source folder and report.
                        IsPending = false;
                        Owner.pollTimer.Enabled = false;
                        Owner.pollTimer.Stop();

                        Owner.files.Remove(e);

                        try {
                            Directory.Delete(e.Label, true);
                        } catch (Exception ex) {
                            Owner.AppendLog(ex.Message);
                        }
                        Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                        Owner.AppendLog(StringResources.GetString(11005));
                        Owner.Dispatch(63, new string[]{""});
                    }
                }
            }
        }

        /// <summary>
        /// Copies one queued item on a background worker into a timestamped folder on the selected
        /// drive, with workerSignal marking when the copy has finished.
        /// </summary>
        private sealed class ExportWorker
        {
            public DicomExportForm Owner;
            /// <summary>
            /// Setting Cancel on these DoWork arguments marks the worker's run as cancelled for its
            /// completion handler.
            /// </summary>
            public DoWorkEventArgs WorkArgs;

            internal void DoWork(FieldSpec e)
            {
                // The scope carries the exported item and this worker to Apply, which runs for
                // each queued item after a successful copy.
                RowSelectionScope scope = new RowSelectionScope();
                scope.Owner = this;
                scope.Args = e;
                Owner.Dispatch(81, new string[]{""});
                // Returning here leaves workerSignal as it was, since Reset comes only after the
                // drive check.
                if (Owner.SelectedDevice == null)
                {
                    Owner.AppendLog(StringResources.GetString(38099));
                    return;
                }
                DicomExportForm.lastMessage = "";
                bool copied = true;
                // The second call on workerSignal releases it after the copy, whether or not it
                // succeeded.
                DicomExportForm.workerSignal.Reset();
                string folder = ((VolumeNode)Owner.SelectedDevice).DriveName;
                string current = folder;
                char separator = Path.DirectorySeparatorChar;
                // A trailing separator is added because Path.Combine inserts none after a bare
                // volume name. For "E:" it would produce the drive-relative "E:name", while "E:\"
                // produces "E:\name".
                if (!(current.EndsWith(separator.ToString())))
                {
                    string withoutSeparator = folder;
                    separator = Path.DirectorySeparatorChar;
                    folder = string.Concat(withoutSeparator, separator.ToString());
                }

                DateTime now = DateTime.Now;
                copied = Owner.CopyFolder(scope.Args.Label, Path.Combine(folder, now.ToString(StringResources.GetString(38266))), false);
                if (copied)
                {
                    DicomExportForm.workerSignal.Set();
                    Owner.Dispatch(62, new string[]{scope.Args.Group, ""});
                    // Apply runs over a snapshot of files, so it may change the queue while the
                    // loop runs.
                    System.Linq.Enumerable.ToList<FieldSpec>(System.Linq.Enumerable.Cast<FieldSpec>(Owner.files)).ForEach(new Action<FieldSpec>(scope.Apply));
                }
                else
                {
                    // The signal is set on failure too, so anything waiting on it is released. The
                    // run is then cancelled, the error reported and backgroundWorker disposed.
                    DicomExportForm.workerSignal.Set();
                    WorkArgs.Cancel = true;
                    Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                    Owner.AppendLog(StringResources.GetString(11005));
                    Owner.backgroundWorker.Dispose();
                }
            }
        }

        private sealed partial class RowSelectionScope
        {
            /// <summary>
            /// Set by DoWork before Apply is called on this scope.
            /// </summary>
            public FieldSpec Args;
            public DicomExportForm.ExportWorker Owner;
        }
    }
}
