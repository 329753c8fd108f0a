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
            ExportState state = new ExportState();
            state.Owner = this;
            System.Linq.Enumerable.ToList(System.Linq.Enumerable.Where(System.Linq.Enumerable.Cast<FieldSpec>(files), HandlerCache.PageLayoutHandlers.IsWritableKey)).ForEach(state.RunExport);
            // A successful copy ends with the eject that the drives tab's box asks for.
            if (state.IsPending)
                Dispatch(82, new string[]{""});
        }

        private sealed partial class ExportState
        {
            internal void RunExport(FieldSpec e)
            {
                Owner.Dispatch(81, new string[]{""});
                // No target selected means nothing is exported; the log entry is the only result.
                if (TargetSelector.Call(Owner) == null)
                {
                    Owner.AppendLog(StringResources.GetString(38099));
                    return;
                }
                DicomExportForm.lastMessage = "";

                HolderNineteen.Invoke(Owner.pollTimer, false);
                HolderTwentyFour.Invoke(Owner.pollTimer);
                IsPending = false;
                Owner.AppendLog(Beta.Call(StringResources.GetString(38251), e.Group));
                Owner.Dispatch(60, new string[]{e.Group, StringResources.GetString(10129)});

                var message = "";
                DateTime dateValue;
                // The radio buttons pick the destination name: a timestamp, a name taken from
                // e.Label, or the module name alone.
                if (FileHost.Invoke(Owner.firstRadioButton))
                {
                    string folder = ((ProcessNode)TargetSelector.Call(Owner)).ModuleName;
                    dateValue = Clock.Call();
                    message = SharedInstance72.Call(folder, InstanceHolder104.Call(ref dateValue, StringResources.GetString(38266)));
                }
                else if (FileHost.Invoke(Owner.networkRadio)) {
                    message = SharedInstance72.Call(((ProcessNode)TargetSelector.Call(Owner)).ModuleName, Matrix.Call(e.Label));
                }
                else {
                    string[] f10 = new String[] { ((ProcessNode)TargetSelector.Call(Owner)).ModuleName };
                    message = InstanceHolder033.Call(f10);
                }

                string destPath = "";
                if (CheckStateReader.Invoke(Owner.overwriteCheckBox)) {
                    int state = 0;
                    var rows = SectorSlot.Invoke(LinkHost.Invoke(Owner.destinationGrid));
                    try
                    {
                        while (SharedInstance75.Invoke(rows))
                        {
                            var row = (DataGridViewRow)MetadataSlot.Invoke(rows);
                            // A row counts only when its first cell has a value that matches the
                            // item's group. If no row matches, nothing is copied and e stays in
                            // Owner.files.
                            if (InstanceHolder132.Invoke(SharedInstance74.Invoke(NameSlot.Invoke(row), 0)) != null && Badge.Invoke(SharedStateHolder11.Invoke(InstanceHolder132.Invoke(SharedInstance74.Invoke(NameSlot.Invoke(row), 0))), e.Group))
                            {
                                var files = FileHost.Call(e.Label, StringResources.GetString(3957), SearchOption.AllDirectories);
                                var file = InstanceHolder31.Call();
                                foreach (var i in files)
                                {
                                    try {
                                        if (!Badge.Invoke(Matrix.Call(i), StringResources.GetString(7792))) {
                                            // Only header tags are read, so pixel data is not kept
                                            // in memory. A file that fails to load is skipped by
                                            // the empty catch and the next one is tried. If none
                                            // loads, file stays as created.
                                            Gasket.Invoke(file, DicomReadOptions.DoNotStorePixelDataInDataSet, i);
                                            break;
                                        }
                                    } catch {
                                    }
                                }
                                // state starts at 0, so only the first matching row takes case 0:
                                // it is set to 1 and then incremented to 2 below, and later
                                // matches fall through the switch with no case. Rows 1 and 3 both
                                // matching give one zip and one copy.
                                switch (state) {
                                    case 0:
                                        state = 1;

                                        var patientName = ManifestHolder.Invoke(InstanceHolder032.Call(Garnet.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.PatientsName), 0, ""), SensorHost.Call(StringResources.GetString(7902), DicomExportForm.ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)));
                                        var patientId = ManifestHolder.Invoke(InstanceHolder032.Call(Garnet.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.PatientId), 0, ""), StringResources.GetString(6684), StringResources.GetString(6709)));
                                        var otherIds = ManifestHolder.Invoke(InstanceHolder032.Call(Garnet.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.OtherPatientIds), 0, ""), StringResources.GetString(6684), StringResources.GetString(6709)));
                                        var date = ManifestHolder.Invoke(SharedStateHolder11.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.PatientsBirthDate)));
                                        var sex = ManifestHolder.Invoke(SharedStateHolder11.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.PatientsSex)));
                                        // A date of eight or more characters is reparsed into the
                                        // formatted form; if parsing throws, the raw string is
                                        // kept.
                                        if (!(Holder39.Invoke(date) < 8))
                                        {
                                            try
                                            {
                                                DateTime? birthDate = LedgerHolder.Invoke(AttributeAccessor.Invoke(DicomDataSetAccessor.Invoke(file), DicomTags.PatientsBirthDate), 0);
                                                dateValue = Rung.Call(ref birthDate);
                                                date = Sentinel36.Call(ref dateValue);
                                            }
                                            catch
                                            {
                                            }
                                        }
                                        Owner.AppendLog(SensorHost.Call(StringResources.GetString(9848), e.Group, StringResources.GetString(9891)));
                                        var zip = InstanceHolder285.Call();
                                        var passWord2 = StringResources.GetString(9900);
                                        // Index 0 uses the birth date, 1 the patient ID, 2 the
                                        // typed archive name and 3 the combined form. Any other
                                        // index keeps the default set just above, and every empty
                                        // choice falls back to that same default.
                                        switch (Sentinel01.Invoke(Owner.namingComboBox)) {
                                            case 2:
                                                passWord2 = !Badge.Invoke(ManifestHolder.Invoke(Strut.Invoke(Owner.archiveNameTextBox)), "") ? ManifestHolder.Invoke(Strut.Invoke(Owner.archiveNameTextBox)) : StringResources.GetString(9900);
                                                break;
                                            case 1:
                                                passWord2 = !Badge.Invoke(patientId, "") ? patientId : StringResources.GetString(9900);
                                                break;
                                            case 0:
                                                passWord2 = !Badge.Invoke(date, "") ? date : StringResources.GetString(9900);
                                                break;
                                            case 3:
                                                var custom = "";
                                                try
                                                {
                                                    // Last four characters of the patient ID followed by
                                                    // the date with one resource string removed. An ID
                                                    // shorter than four characters makes the substring
                                                    // call throw; the catch leaves custom empty, so the
                                                    // default password is used.
                                                    custom = Beta.Call(InstanceHolder50.Invoke(patientId, Holder39.Invoke(patientId) - 4, 4), InstanceHolder032.Call(date, StringResources.GetString(9907), ""));
                                                }
                                                catch
                                                {
                                                }
                                                passWord2 = !Badge.Invoke(custom, "") ? custom : StringResources.GetString(9900);
                                                break;
                                        }

                                        Sentinel13.Invoke(zip, passWord2);
                                        var fileZip = SortSlot.Invoke(zip, SensorHost.Call(DicomExportForm.GetDataFolder(), StringResources.GetString(8996), e.Group));
                                        SharedInstance40.Invoke(zip, SingletonHolder132.Call(DicomExportForm.GetDataFolder(), StringResources.GetString(8996), e.Group, StringResources.GetString(9891)));
                                        SharedInstance80.Invoke(zip);
                                        Owner.AppendLog(SingletonHolder132.Call(StringResources.GetString(9922), e.Label, StringResources.GetString(9951), passWord2));
                                        // In this path the destination is always built from the
                                        // module name alone, whichever radio button is checked
                                        // above.
                                        message = InstanceHolder033.Call(new string[]{((ProcessNode)TargetSelector.Call(Owner)).ModuleName});
                                        destPath = StringResources.GetString(9891);
                                        if (Owner.CopyFolder(Beta.Call(e.Label, destPath), message, CheckStateReader.Invoke(Owner.overwriteCheckBox))) {
                                            Bushing.Invoke(Owner.files, e);
                                            Owner.Dispatch(62, new string[]{e.Group, ""});
                                            IsPending = true;
                                        } else {
                                            IsPending = false;
                                            // On failure the item is removed from the list, its
                                            // source folder is deleted recursively, and the run
                                            // stops. A delete error is logged instead of thrown,
                                            // so the failure messages below still go out.
                                            HolderNineteen.Invoke(Owner.pollTimer, false);
                                            HolderTwentyFour.Invoke(Owner.pollTimer);
                                            Bushing.Invoke(Owner.files, e);

                                            try {
                                                FolderCleaner.Call(e.Label, true);
                                            } catch (Exception ex) {
                                                Owner.AppendLog(SharedInstance41.Invoke(ex));
                                            }
                                            Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                                            Owner.AppendLog(StringResources.GetString(11005));
                                            Owner.Dispatch(63, new string[]{""});
                                            // Returning from inside the loop still runs the
                                            // finally block, so the row enumerator is disposed.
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
                        // The rows are walked by hand, so the enumerator must be disposed here on
                        // every exit path, including the early return.
                        var disposable = rows as IDisposable;
                        if (disposable != null) SharedInstance80.Invoke(disposable);
                    }
                }
                else
                {
                    // Without the overwrite box the folder is copied unzipped, with overwrite off.
                    if (Owner.CopyFolder(e.Label, message, false))
                    {
                        Bushing.Invoke(Owner.files, e);
                        Owner.Dispatch(62, new string[]{e.Group, ""});
                        IsPending = true;
                    }
                    else
                    {
                        IsPending = false;
                        HolderNineteen.Invoke(Owner.pollTimer, false);
                        HolderTwentyFour.Invoke(Owner.pollTimer);

                        Bushing.Invoke(Owner.files, e);

                        try {
                            FolderCleaner.Call(e.Label, true);
                        } catch (Exception ex) {
                            Owner.AppendLog(SharedInstance41.Invoke(ex));
                        }
                        Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                        Owner.AppendLog(StringResources.GetString(11005));
                        Owner.Dispatch(63, new string[]{""});
                    }
                }
            }
        }

        private sealed class ExportWorker
        {
            public DicomExportForm Owner;
            public DoWorkEventArgs WorkArgs;

            internal void DoWork(FieldSpec e)
            {
                // Carries this worker and the item into the Apply callback used after the copy.
                RowSelectionScope scope = new RowSelectionScope();
                scope.Owner = this;
                scope.Args = e;
                Owner.Dispatch(81, new string[]{""});
                if (TargetSelector.Call(Owner) == null)
                {
                    Owner.AppendLog(StringResources.GetString(38099));
                    return;
                }
                DicomExportForm.lastMessage = "";
                bool copied = true;
                // The second call on workerSignal releases it after the copy, whether or not it
                // succeeded.
                InstanceSlotAcorn.Invoke(DicomExportForm.workerSignal);
                string folder = ((ProcessNode)TargetSelector.Call(Owner)).ModuleName;
                string current = folder;
                char separator = Path.DirectorySeparatorChar;
                // Appends a directory separator when the folder lacks one, so D:\out becomes
                // D:\out\ before the timestamp part is added.
                if (!(SharedStateHolder20.Invoke(current, SharedInstance09.Call(ref separator))))
                {
                    string withoutSeparator = folder;
                    separator = Path.DirectorySeparatorChar;
                    folder = Beta.Call(withoutSeparator, SharedInstance09.Call(ref separator));
                }

                DateTime now = Clock.Call();
                copied = Owner.CopyFolder(scope.Args.Label, SharedInstance72.Call(folder, InstanceHolder104.Call(ref now, StringResources.GetString(38266))), false);
                if (copied)
                {
                    HolderFortyFive.Invoke(DicomExportForm.workerSignal);
                    Owner.Dispatch(62, new string[]{scope.Args.Group, ""});
                    // Apply runs over a copied list, so it can change Owner.files without breaking
                    // the enumeration. Cast throws if any item is not a FieldSpec.
                    ProfileSlot.Invoke(System.Linq.Enumerable.ToList<FieldSpec>(System.Linq.Enumerable.Cast<FieldSpec>(Owner.files)), new Action<FieldSpec>(scope.Apply));
                }
                else
                {
                    // On failure the cancel flag is set on WorkArgs, no item is applied, and
                    // backgroundWorker is passed to the final call.
                    HolderFortyFive.Invoke(DicomExportForm.workerSignal);
                    CancelFlag.Invoke(WorkArgs, true);
                    Owner.Dispatch(30, new string[]{StringResources.GetString(624)});
                    Owner.AppendLog(StringResources.GetString(11005));
                    HolderSixtyTwo.Invoke(Owner.backgroundWorker);
                }
            }
        }

        private sealed partial class RowSelectionScope
        {
            /// <summary>
            /// State captured for the Apply callback: the item being exported and the worker that
            /// owns it.
            /// </summary>
            public FieldSpec Args;
            public DicomExportForm.ExportWorker Owner;
        }
    }
}
