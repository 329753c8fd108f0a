using ComponentFactory.Krypton.Toolkit;
using NuMediaSoft.NMSDVDNet;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class DiscBurnerPanel : System.Windows.Forms.UserControl
    {
        private MainMenu mainMenu;
        private MenuItem actionsMenuItem;
        private MenuItem refreshMenuItem;
        private MenuItem separatorMenuItem1;
        private MenuItem idleMenuItem;
        private MenuItem trayMenuItem;
        private MenuItem validateMenuItem;
        private MenuItem separatorMenuItem2;
        private MenuItem lockTrayMenuItem;
        private MenuItem unlockTrayMenuItem;
        private MenuItem copyMenuItem;
        private MenuItem spareMenuItem;
        private ContextMenuStrip fileContextMenu;
        private KryptonLabel driveLabel;
        private KryptonLabel speedLabel;
        private KryptonLabel volumeLabelCaption;
        private KryptonLabel modeLabel;
        private KryptonButton burnStartButton;
        private KryptonButton addFolderButton;
        private KryptonButton addFileButton;
        private KryptonButton clearButton;
        private KryptonButton burnButton;
        private KryptonButton validateButton;
        private KryptonCheckBox refreshCheckBox;
        private KryptonCheckBox firstOptionCheckBox;
        private KryptonCheckBox secondOptionCheckBox;
        private KryptonCheckBox validateCheckBox;
        private KryptonComboBox modeComboBox;
        private KryptonWrapLabel statusWrapLabel;
        private KryptonGroupBox filesGroupBox;
        private KryptonPanel toolsPanel;
        private TabPage burnTabPage;
        private TabPage toolsTabPage;
        private TableLayoutPanel filesTableLayout;
        private TableLayoutPanel driveTableLayout;
        private ColumnHeader fileColumnHeader;
        private StatusBar statusBar;
        private StatusBarPanel statusPanel1;
        private StatusBarPanel statusPanel2;
        private StatusBarPanel statusPanel3;
        private bool hasFinished;
        private bool isWriteBlocked;
        private string pendingPath;
        private long mediaCapacity;

        // The panel is busy from the start of a burn until its end is reported.
        public bool IsBusy()
        {
            return isBusy;
        }

        // Something runs right now: the media folders are being added, or the drive is writing.
        public bool IsRunning()
        {
            return backgroundTask.IsBusy || (dataImage != null && dataImage.IsWriting);
        }

        // The main window hands over its media folders (FieldSpec.Label); they are burnt to one disc.
        public void AddFiles(FieldSpec[] files)
        {
            foreach (FieldSpec file in files)
                itemList.Add(file.Label);
            OnBurnClick(this, EventArgs.Empty);
        }

        private void OnClearClick(object sender, EventArgs args)
        {
            ConfigureDataImage();
        }

        private void PrepareForBurn()
        {
            isBusy = true;
            SetControlsEnabled(false);
            burnProgressBar.Value = 0;
        }

        // The burn starts once every handed-over media folder is in the image; until then the
        // background task adds them.
        private bool CanBurn()
        {
            return itemList.Count == 0;
        }

        private void OnBackgroundWork(object sender, DoWorkEventArgs args)
        {
            foreach (string folder in itemList)
                AddFolder(folder);
        }

        private void OnBackgroundWorkCompleted(object sender, RunWorkerCompletedEventArgs args)
        {
            itemList.Clear();
            UpdateCapacity();
            if (args.Error == null)
            {
                OnBurnClick(this, EventArgs.Empty);
                return;
            }
            isBusy = false;
            SetControlsEnabled(true);
            statusReporter(10, new string[] { args.Error.Message });
        }

        private void StartBurn()
        {
            dataImage.Progress -= OnWriteProgress;
            dataImage.Progress += OnWriteProgress;
            dataImage.Completed -= OnWriteCompleted;
            dataImage.Completed += OnWriteCompleted;
            dataImage.WriteToDevice(burnDevice);
        }

        private void OnWriteProgress(long sectorsWritten, long sectorsTotal)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new NuMediaSoft.NMSDVDNet.WriteProgressHandler(OnWriteProgress), sectorsWritten, sectorsTotal);
                return;
            }
            burnLastSectors = sectorsWritten;
            burnProgressBar.Value = (int)(sectorsWritten * burnProgressBar.Maximum / Math.Max(sectorsTotal, 1));
        }

        // A written disc clears the image for the next one; an error is reported and the image stays.
        private void OnWriteCompleted(IWriteError error)
        {
            if (InvokeRequired)
            {
                BeginInvoke(new WriteCompletedHandler(OnWriteCompleted), error);
                return;
            }
            if (error != null)
            {
                statusReporter(10, new string[] { GetWriteErrorMessage(error, (uint)burnLastSectors) });
            }
            else
            {
                burnProgressBar.Value = burnProgressBar.Maximum;
                ConfigureDataImage();
            }
            isBusy = false;
            SetControlsEnabled(true);
        }

        private void LoadDrives()
        {
            DriveComboBox.Items.Clear();
            for (short index = 0; index < engine.DeviceCount; index++)
                DriveComboBox.Items.Add(new ComboItem(engine.GetDevice(index).Name, index));
            if (DriveComboBox.Items.Count > 0)
                DriveComboBox.SelectedIndex = 0;
        }

        private void SetControlsEnabled(bool enabled)
        {
            DriveComboBox.Enabled = enabled;
            SpeedComboBox.Enabled = enabled;
            VolumeLabelBox.Enabled = enabled;
            addFileButton.Enabled = enabled;
            addFolderButton.Enabled = enabled;
            clearButton.Enabled = enabled;
            burnButton.Enabled = enabled;
            validateButton.Enabled = enabled;
        }

        private void InitializeFileList()
        {
            FileListView.Items.Clear();
            itemCount = 0;
            UpdateCapacity();
        }

        private void LoadSpeeds()
        {
            SpeedComboBox.Items.Clear();
            foreach (uint speed in burnDevice.WriteSpeeds)
                SpeedComboBox.Items.Add(new ComboItem(speed.ToString(), (int)speed));
            if (SpeedComboBox.Items.Count > 0)
                SpeedComboBox.SelectedIndex = 0;
        }

        private void UpdateDeviceInfo()
        {
            statusPanel1.Text = burnDevice.Name;
        }

        private void RefreshMediaInfo()
        {
            IDiscInfo discInfo = burnDevice.DiscInfo;
            statusPanel2.Text = discInfo.MediaType.ToString();
            mediaCapacity = discInfo.FreeBytes;
            UpdateCapacity();
        }

        // Shows the size of the image against the free space of the disc, in MB.
        private void UpdateCapacity()
        {
            long used = fileLayout == null ? 0 : fileLayout.TotalBytes;
            statusWrapLabel.Text = string.Format("{0:0.0} / {1:0.0} MB", used / 1048576.0, mediaCapacity / 1048576.0);
            statusPanel3.Text = itemCount.ToString();
        }

        // A target already in the image keeps its first source.
        private void AddFileToImage(string source, string target)
        {
            if (InvokeRequired)
            {
                Invoke(new Action<string, string>(AddFileToImage), source, target);
                return;
            }
            if (fileMap.ContainsKey(target))
                return;
            fileLayout.AddFile(source, target);
            fileMap.Add(target, source);
            FileListView.Items.Add(target, 0);
            itemCount++;
        }
    }
}
