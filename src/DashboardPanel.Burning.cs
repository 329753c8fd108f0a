namespace Interop
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using ComponentFactory.Krypton.Toolkit;
    using IMAPI2.Interop;

    public sealed partial class DashboardPanel : System.Windows.Forms.UserControl
    {
        public OptionsCallback statusReporter;

        private IContainer components;
        private bool tabSwitchLocked;
        private bool isWorking;
        private VerificationLevel selectedVerification;

        private KryptonComboBox recorderCombo;
        private BackgroundWorker burnWorker;
        private FolderBrowserDialog folderDialog;
        private OpenFileDialog openFileDialog;
        private BackgroundWorker eraseWorker;
        private KryptonLabel mediaTypeLabel;
        private KryptonButton selectButton;
        private KryptonLabel fileLabel;
        private KryptonLabel progressLabel;
        private ProgressBar overallProgressBar;
        private TableLayoutPanel headerLayout;
        private KryptonButton createButton;
        private KryptonPanel mainPanel;
        private PaletteTabControl tabs;
        private TabPage filesPage;
        private KryptonPanel filesPanel;
        private TableLayoutPanel optionsLayout;
        private KryptonLabel optionsLabel;
        private KryptonCheckBox secondOptionCheckBox;
        private KryptonButton rightButton;
        private TextBox optionsTextBox;
        private KryptonButton middleButton;
        private KryptonCheckBox firstOptionCheckBox;
        private KryptonButton leftButton;
        private KryptonLabel verificationLabel;
        private KryptonComboBox verificationCombo;
        private KryptonLabel infoLabel;
        private ProgressBar fileProgressBar;
        private KryptonWrapLabel noteLabel;
        private TabPage settingsPage;
        private KryptonCheckBox quickEraseCheckBox;
        private KryptonCheckBox extraCheckBox;
        private ProgressBar progressBar;
        private KryptonButton eraseButton;
        private KryptonPanel settingsPanel;
        private KryptonLabel statusLabel;

        public DashboardPanel(OptionsCallback reporter)
        {
            this.statusReporter = reporter;
            this.BuildLayout();
            // The list draws its items itself (OnFileListDrawItem), with each item's icon.
            this.FileList.DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>What a burn takes from the controls, read on the UI thread before it starts.</summary>
        private sealed class BurnJob
        {
            public IDiscRecorder2 Recorder;
            public string VolumeName;
            public VerificationLevel Verification;
            public List<IFileItem> Items;
        }

        /// <summary>True while a burn or an erase runs.</summary>
        public bool IsBusy()
        {
            return this.burnWorker.IsBusy || this.eraseWorker.IsBusy;
        }

        /// <summary>True while a burn runs.</summary>
        public bool IsRunning()
        {
            return this.burnWorker.IsBusy;
        }

        /// <summary>
        /// Queues the media folders that the main window exported (each entry's Label is a folder)
        /// and burns them to the selected recorder.
        /// </summary>
        public void AddFiles(FieldSpec[] files)
        {
            foreach (FieldSpec file in files)
            {
                new FolderScanState { FolderPath = file.Label, Owner = this }.AddFolderFiles();
            }
            this.OnCreateClick(this, EventArgs.Empty);
        }

        private void SetControlsEnabled(bool enabled)
        {
            this.recorderCombo.Enabled = enabled;
            this.selectButton.Enabled = enabled;
            this.createButton.Enabled = enabled;
            this.optionsLayout.Enabled = enabled;
            this.eraseButton.Enabled = enabled;
            this.quickEraseCheckBox.Enabled = enabled;
        }

        /// <summary>Lists the recorders that the disc master reports, and selects the first.</summary>
        private void OnPanelLoad(object sender, EventArgs e)
        {
            MsftDiscMaster2 discMaster = new MsftDiscMaster2();
            if (!discMaster.IsSupportedEnvironment)
            {
                return;
            }
            foreach (string recorderId in discMaster)
            {
                MsftDiscRecorder2 recorder = new MsftDiscRecorder2();
                recorder.InitializeDiscRecorder(recorderId);
                this.recorderCombo.Items.Add(recorder);
            }
            if (this.recorderCombo.Items.Count > 0)
            {
                this.recorderCombo.SelectedIndex = 0;
            }
        }

        /// <summary>A recorder shows as its volume paths.</summary>
        private void OnRecorderComboFormat(object sender, ListControlConvertEventArgs e)
        {
            e.Value = string.Join(" ", ((IDiscRecorder2)e.ListItem).VolumePathNames);
        }

        private void OnRecorderComboChanged(object sender, EventArgs e)
        {
            this.OnSelectClick(sender, e);
        }

        /// <summary>Shows the type of the media in the selected recorder.</summary>
        private void OnSelectClick(object sender, EventArgs e)
        {
            IDiscRecorder2 recorder = this.recorderCombo.SelectedItem as IDiscRecorder2;
            if (recorder != null)
            {
                this.mediaTypeLabel.Values.Text = new MsftDiscFormat2Data { Recorder = recorder }.CurrentPhysicalMediaType.ToString();
            }
        }

        /// <summary>Burns the listed items to the selected recorder, at the chosen verification level.</summary>
        private void OnCreateClick(object sender, EventArgs e)
        {
            BurnJob job = new BurnJob
            {
                Recorder = (IDiscRecorder2)this.recorderCombo.SelectedItem,
                VolumeName = this.optionsTextBox.Text,
                Verification = this.selectedVerification,
                Items = new List<IFileItem>()
            };
            foreach (IFileItem item in this.FileList.Items)
            {
                job.Items.Add(item);
            }
            this.tabSwitchLocked = true;
            this.SetControlsEnabled(false);
            this.burnWorker.RunWorkerAsync(job);
        }

        private void OnBurnDoWork(object sender, DoWorkEventArgs e)
        {
            BurnJob job = (BurnJob)e.Argument;
            MsftFileSystemImage image = new MsftFileSystemImage();
            image.FileSystemsToCreate = FsiFileSystems.FsiFileSystemISO9660 | FsiFileSystems.FsiFileSystemJoliet;
            image.VolumeName = job.VolumeName;
            foreach (IFileItem item in job.Items)
            {
                item.IsIncluded(image.Root, Status.Pending);
            }
            MsftDiscFormat2Data format = new MsftDiscFormat2Data();
            format.Recorder = job.Recorder;
            ((IBurnVerification)format).BurnVerificationLevel = (IMAPI_BURN_VERIFICATION_LEVEL)job.Verification;
            format.Update += new DiscFormat2Data_EventHandler(this.OnWriteUpdate);
            using (Stream data = image.CreateResultImage().ImageStream)
            {
                format.Write(data);
            }
        }

        /// <summary>Hands the writer's progress to the UI thread as a BurnProgress.</summary>
        private void OnWriteUpdate(object sender, object progress)
        {
            IDiscFormat2DataEventArgs args = (IDiscFormat2DataEventArgs)progress;
            this.burnWorker.ReportProgress(0, new BurnProgress
            {
                RecorderId = ((MsftDiscFormat2Data)sender).Recorder.ActiveDiscRecorder,
                ElapsedTime = args.ElapsedTime,
                RemainingTime = args.RemainingTime,
                TotalTime = args.TotalTime,
                CurrentAction = (WriteAction)args.CurrentAction,
                StartLba = args.StartLba,
                SectorCount = args.SectorCount,
                LastReadLba = args.LastReadLba,
                LastWrittenLba = args.LastWrittenLba,
                TotalSystemBuffer = args.TotalSystemBuffer,
                UsedSystemBuffer = args.UsedSystemBuffer,
                FreeSystemBuffer = args.FreeSystemBuffer
            });
        }

        /// <summary>
        /// The file bar shows the sectors written, the overall bar the time elapsed of the total,
        /// and the label the time remaining.
        /// </summary>
        private void OnBurnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            BurnProgress entry = (BurnProgress)e.UserState;
            if (entry.SectorCount > 0)
            {
                this.fileProgressBar.Value = (int)Math.Min(100, 100 * (entry.LastWrittenLba - entry.StartLba) / entry.SectorCount);
            }
            if (entry.TotalTime > 0)
            {
                this.overallProgressBar.Value = (int)Math.Min(100, 100 * entry.ElapsedTime / entry.TotalTime);
            }
            this.infoLabel.Values.Text = TimeSpan.FromSeconds(entry.RemainingTime).ToString();
        }

        private void OnBurnCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error == null)
            {
                this.infoLabel.Values.Text = StringResources.GetString(32806);
                this.ClearListItems();
            }
            else
            {
                this.infoLabel.Values.Text = StringResources.GetString(32857);
                this.statusReporter(10, e.Error.Message);
            }
            this.fileProgressBar.Value = 0;
            this.overallProgressBar.Value = 0;
            this.tabSwitchLocked = false;
            this.SetControlsEnabled(true);
            this.OnSelectClick(this, EventArgs.Empty);
        }

        /// <summary>The erase tab's job: erases the media in the selected recorder.</summary>
        private void OnEraseClick(object sender, EventArgs e)
        {
            this.isWorking = true;
            this.SetControlsEnabled(false);
            // The check box asks for a quick erase; unchecked, the whole media is overwritten.
            this.eraseWorker.RunWorkerAsync(new MsftDiscFormat2Erase { Recorder = (IDiscRecorder2)this.recorderCombo.SelectedItem, FullErase = !this.quickEraseCheckBox.Checked });
        }

        private void OnEraseDoWork(object sender, DoWorkEventArgs e)
        {
            MsftDiscFormat2Erase erase = (MsftDiscFormat2Erase)e.Argument;
            erase.Update += new DiscFormat2Erase_EventHandler(this.OnEraseUpdate);
            erase.EraseMedia();
        }

        private void OnEraseUpdate(object sender, int elapsedSeconds, int estimatedTotalSeconds)
        {
            this.eraseWorker.ReportProgress(estimatedTotalSeconds > 0 ? Math.Min(100, 100 * elapsedSeconds / estimatedTotalSeconds) : 100);
        }

        private void OnEraseProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            this.progressBar.Value = e.ProgressPercentage;
        }

        private void OnAddFileClick(object sender, EventArgs e)
        {
            if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
            {
                new SingleItemState { FilePath = this.openFileDialog.FileName, Owner = this }.AddItemIfAbsent();
            }
        }

        private void OnAddFolderClick(object sender, EventArgs e)
        {
            if (this.folderDialog.ShowDialog(this) == DialogResult.OK)
            {
                new FolderScanState { FolderPath = this.folderDialog.SelectedPath, Owner = this }.AddFolderFiles();
            }
        }

        private void OnRemoveClick(object sender, EventArgs e)
        {
            if (this.FileList.SelectedItem != null)
            {
                this.FileList.Items.Remove(this.FileList.SelectedItem);
            }
        }

        private void OnFileListDrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index < 0)
            {
                return;
            }
            IFileItem item = (IFileItem)this.FileList.Items[e.Index];
            e.DrawBackground();
            Image icon = item.GetIcon();
            if (icon != null)
            {
                e.Graphics.DrawImage(icon, e.Bounds.Left, e.Bounds.Top, e.Bounds.Height, e.Bounds.Height);
            }
            TextRenderer.DrawText(e.Graphics, item.GetName(), e.Font, new Point(e.Bounds.Left + e.Bounds.Height + 2, e.Bounds.Top), e.ForeColor);
            e.DrawFocusRectangle();
        }

        /// <summary>The note under the list shows where the selected item comes from.</summary>
        private void OnFileListSelectedIndexChanged(object sender, EventArgs e)
        {
            IFileItem item = this.FileList.SelectedItem as IFileItem;
            this.noteLabel.Text = item == null ? "" : item.GetPath();
        }
    }
}
