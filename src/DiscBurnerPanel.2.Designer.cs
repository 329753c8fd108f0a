using System;
using System.Collections;
using System.IO;
using System.Windows.Forms;

namespace Interop {
    public sealed partial class DiscBurnerPanel : System.Windows.Forms.UserControl {

        #region WriteErrorMessage
        private string GetWriteErrorMessage(
            NuMediaSoft.NMSDVDNet.IWriteError writeError,
            uint status
        ) {
            string message;
            NuMediaSoft.NMSDVDNet.IDeviceError deviceError;
            NuMediaSoft.NMSDVDNet.IFileError fileError;
            NuMediaSoft.NMSDVDNet.IDeviceError.eDeviceErrorCode deviceCode;
            NuMediaSoft.NMSDVDNet.IFileError.eFileErrorCode fileCode;
            uint trackValue;
            switch (writeError.Code) {
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)1:
                deviceError = writeError.DeviceError;
                string deviceFormat = StringResources.GetString(35958);
                object[] args = new object[4];
                object[] slots = args;
                int index = 0;
                deviceCode = deviceError.Code;
                slots[index] = deviceCode.ToString();
                args[1] = deviceError.SenseKey;
                args[2] = deviceError.Asc;
                args[3] = deviceError.Ascq;
                message = string.Format(deviceFormat, args);
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)2:
                fileError = writeError.FileError;
                string fileFormat = StringResources.GetString(36025);
                fileCode = fileError.Code;
                message = string.Format(fileFormat, fileCode.ToString(), fileError.Path, fileError.Description);
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)3:
                fileError = writeError.FileError;
                string streamingFormat = StringResources.GetString(36104);
                fileCode = fileError.Code;
                message = string.Format(streamingFormat, fileCode.ToString(), fileError.Path, fileError.Description);
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)5:
                string trackFormat = StringResources.GetString(36183);
                trackValue = writeError.Value;
                message = string.Format(trackFormat, trackValue.ToString(), writeError.Description);
                break;
            default:
                message = string.Format(StringResources.GetString(36236), writeError.Code.ToString(), writeError.Description);
                break;
            }
            return message;
        }
        #endregion

        #region events
        private void OnRefreshClick(object sender, System.EventArgs args) {
            Application.DoEvents();
            fileLayout.Reset();
        }
        private void OnIdleEvent(object sender, System.EventArgs args) { }
        private void OnTrayLockClick(object sender, System.EventArgs args) { bool locked = burnDevice.LockTray(true); }
        private void OnTrayUnlockClick(object sender, System.EventArgs args) { bool unlocked = burnDevice.UnlockTray(true); }
        private void OnBurnStarted(object sender, System.EventArgs args) {
            hasFinished = true;
        }
        public void SetPendingPath(
            ref string path
        ) {
            pendingPath = path;
        }
        private void OnBurnClick(object sender, System.EventArgs args) {
            System.Windows.Forms.MethodInvoker beforeBurn = new System.Windows.Forms.MethodInvoker(PrepareForBurn);
            object invokeResult = this.Invoke(beforeBurn);
            if (
                !CanBurn()
            ) {
                backgroundTask.RunWorkerAsync();
            } else {
                ComboItem speedItem;
                string path = null;
                SetPendingPath(ref path);
                dataImage.Volume.VolumeLabel = VolumeLabelBox.Text;
                dataImage.ImageId = (uint)new Random(System.Environment.TickCount).Next(10000);
                speedItem = (ComboItem)SpeedComboBox.Items[SpeedComboBox.SelectedIndex];
                dataImage.WriteSpeed = (uint)speedItem.GetValue();
                dataImage.UseFeatureWrite = burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)57);
                dataImage.WriteMode = (NuMediaSoft.NMSDVDNet.IDynamicDataImage.eDynamicWriteMode)4;
                StartBurn();
            }
        }
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs args) {
            args.Cancel = isBusy;
        }
        private void OnLoadDevices(object sender, System.EventArgs args) {
            engine = new NuMediaSoft.NMSDVDNet.DVDEngine();
            engine.LicenseKey = StringResources.GetString(36285);
            if (!
                engine.Initialize(false)) {
                statusReporter(10, new string[] { StringResources.GetString(36328) });
            } else {
                LoadDrives();
                FileListView.SmallImageList = FileIconList;
                SetControlsEnabled(true);
                ConfigureDataImage();
            }
        }
        private void ConfigureDataImage() {
            dataImage = engine.CreateDynamicDataImage();
            fileLayout = dataImage.Layout;
            dataImage.VolumeType = (NuMediaSoft.NMSDVDNet.IDataImage.eVolumeType)7;
            dataImage.ISOLevel = (NuMediaSoft.NMSDVDNet.IDataImage.eISOLevel)1;
            dataImage.LongFileNames = true;
            fileMap = new Hashtable();
            InitializeFileList();
            fileLayout.Reset();
        }
        private void OnDriveSelected(object sender, System.EventArgs args) {
            ComboItem driveItem = (ComboItem)DriveComboBox.Items[DriveComboBox.SelectedIndex];
            burnDevice = engine.GetDevice((short)driveItem.GetValue());
            LoadSpeeds();
            UpdateDeviceInfo();
            RefreshMediaInfo();
        }
        private void OnAddFileClick(object sender, System.EventArgs args) {
            try {

                System.Windows.Forms.OpenFileDialog dialog = new OpenFileDialog();
                dialog.Title = StringResources.GetString(36425);
                if (dialog.ShowDialog() ==
                    System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                AddFile(dialog.FileName);
                UpdateCapacity();
            } catch {
                statusReporter(10, new string[] { StringResources.GetString(36458) });
            }
        }
        private void AddFile(string path) {
            System.IO.FileInfo fileInfo = new FileInfo(path);
            string targetPath = string.Concat(StringResources.GetString(8844), fileInfo.Name);
            AddFileToImage(
                path,
                targetPath
            );
        }
        private void AddFolder(string path) {
            System.IO.DirectoryInfo directory = new DirectoryInfo(path);
            System.Uri rootUri = new Uri(path);
            foreach (System.IO.FileInfo file in directory.GetFiles(StringResources.GetString(3957), System.IO.SearchOption.AllDirectories)) {
                System.Uri fileUri = new Uri(Path.GetDirectoryName(file.FullName));
                string relative = fileUri.ToString().Replace(rootUri.ToString(), "");
                string separatorText = StringResources.GetString(36501);
                string relativePath, targetPath;
                char separator = System.IO.Path.DirectorySeparatorChar;
                relativePath = relative.Replace(separatorText, separator.ToString());
                targetPath = string.Concat(relativePath, StringResources.GetString(8844), file.Name);
                AddFileToImage(file.FullName, targetPath);
            }
        }
        private void OnBrowseFolderClick(object sender, System.EventArgs args) {
            FolderDialog.ShowNewFolderButton = false;
            FolderDialog.Description = StringResources.GetString(36504);
            if (!(FolderDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)) {
            } else {
                string selectedPath = FolderDialog.SelectedPath;
                if (selectedPath.Length == 0) {
                    statusReporter(10, new string[] { StringResources.GetString(36573) });
                } else {
                    AddFolder(selectedPath);
                    UpdateCapacity();
                }
            }
        }
        private void OnRefreshRequested(object sender, System.EventArgs args) {
            RefreshMediaInfo();
        }

        private void ValidateMedia(object sender, System.EventArgs args) {
            bool ready = burnDevice.IsReady(false);
            NuMediaSoft.NMSDVDNet.IDiscInfo discInfo = burnDevice.DiscInfo;
            NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType mediaType = discInfo.MediaType;
            if (mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)0) {
                statusReporter(10, new string[] { StringResources.GetString(36650) });
            } else if (
                !discInfo.IsBlank) {
                statusReporter(10, new string[] { StringResources.GetString(36683) });
            } else {
                bool supported = false;
                if (burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)17) &&
        mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)9) supported = true;
                if (burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)19) &&
                    mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)4) supported = true;
                if (burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)22) && mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)2) supported = true;
                if (burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)23) && mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)5) supported = true;
                if (burnDevice.IsFeatureSupported((NuMediaSoft.NMSDVDNet.IDevice.eFeatures)27) &&
        mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)15) supported = true;
                if (!supported) {
                    statusReporter(10, new string[] { StringResources.GetString(36758) });
                } else if (
                    !burnDevice.IsWritable(true, burnDevice.WriteMode)) {
                    statusReporter(10, new string[] { StringResources.GetString(36890) });
                    isWriteBlocked = true;
                } else {
                    isWriteBlocked = false;
                }
            }
        }
        #endregion
    }
}
