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
            switch (InstanceHolder65.Call(writeError)) {
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)1:
                deviceError = DeviceErrorGetter.Call(writeError);
                string deviceFormat = StringResources.GetString(35958);
                object[] args = new object[4];
                object[] slots = args;
                int index = 0;
                deviceCode = DeviceErrorCodeGetter.Call(deviceError);
                slots[index] = deviceCode.ToString();
                args[1] = DeviceErrorDetailGetter.Call(deviceError);
                args[2] = DeviceErrorExtraGetter.Call(deviceError);
                args[3] = SharedInstance73.Call(deviceError);
                message = Basalt.CallStatic(
                    deviceFormat,
                    args
                );
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)2:
                fileError = Indigo.Call(writeError);
                string fileFormat = StringResources.GetString(36025);
                fileCode = FileErrorCodeGetter.Call(fileError);
                message = Rect.CallStatic(
                    fileFormat,
                    fileCode.ToString(),
                    FileErrorDetailGetter.Call(fileError),
                    Holder15.Call(fileError)
                );
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)3:
                fileError = Indigo.Call(writeError);
                string streamingFormat = StringResources.GetString(36104);
                fileCode = FileErrorCodeGetter.Call(fileError);
                message = Rect.CallStatic(
                    streamingFormat,
                    fileCode.ToString(),
                    FileErrorDetailGetter.Call(fileError),
                    Holder15.Call(fileError)
                );
                break;
            case (NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode)5:
                string trackFormat = StringResources.GetString(36183);
                trackValue = WriteErrorValueGetter.Call(writeError);
                message = MessageFormatter.CallStatic(
                    trackFormat,
                    NumberText.CallStatic(
                        ref trackValue
                    ),
                    PolicyHost.Call(writeError)
                );
                break;
            default:
                message = MessageFormatter.CallStatic(
                    StringResources.GetString(36236),
                    InstanceHolder65.Call(writeError).ToString(),
                    PolicyHost.Call(writeError)
                );
                break;
            }
            return message;
        }
        #endregion

        #region events
        private void OnRefreshClick(object sender, System.EventArgs args) {
            Holder20.CallStatic();
            Button2.Call(fileLayout);
        }
        private void OnIdleEvent(object sender, System.EventArgs args) { }
        private void OnTrayLockClick(object sender, System.EventArgs args) { bool locked = TrayLocker.Call(burnDevice, true); }
        private void OnTrayUnlockClick(object sender, System.EventArgs args) { bool unlocked = Marker.Call(burnDevice, true); }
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
            object invokeResult = UiInvoker.CallStatic(this, beforeBurn);
            if (
                !CanBurn()
            ) {
                WorkerStarter.Call(backgroundTask);
            } else {
                ComboItem speedItem;
                string path = null;
                SetPendingPath(ref path);
                ConstantHolder24.Call(
                    ImageProperty.Call(dataImage),
                    TabPageTextProvider.Call(
                        VolumeLabelBox
                    )
                );
                ImageIdSetter.Call(
                    dataImage,
                    (uint)SharedInstance87.Call(
                        RandomFactory.CallStatic(System.Environment.TickCount),
                        10000
                    )
                );
                speedItem = (ComboItem)SharedInstance07.Call(Filter.Call(
                    SpeedComboBox
                ), SelectedIndexGetter.Call(
                    SpeedComboBox
                ));
                SpeedSetter.Call(
                    dataImage,
                    (uint)speedItem.GetValue()
                );
                InstanceHolder482.Call(
                    dataImage,
                    LarchHolder.Call(
                        burnDevice,
                        (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)57
                    )
                );
                SharedStateHolder40.Call(
                    dataImage,
                    (NuMediaSoft.NMSDVDNet.IDynamicDataImage.eDynamicWriteMode)4
                );
                StartBurn();
            }
        }
        private void OnFormClosing(object sender, System.ComponentModel.CancelEventArgs args) {
            CancelSetter.Call(args, isBusy);
        }
        private void OnLoadDevices(object sender, System.EventArgs args) {
            engine = EngineFactory.CallStatic();
            InstanceHolder68.Call(engine, StringResources.GetString(36285));
            if (!
                Batcher.Call(engine, false)) {
                StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36328) });
            } else {
                LoadDrives();
                HolderSixtySeven.Call(
                    FileListView,
                    FileIconList
                );
                SetControlsEnabled(true);
                ConfigureDataImage();
            }
        }
        private void ConfigureDataImage() {
            dataImage = InstanceHolder45.Call(
                engine
            );
            fileLayout = FileLayoutGetter.Call(dataImage);
            ConstantHolder12.Call(dataImage, (NuMediaSoft.NMSDVDNet.IDataImage.eVolumeType)7);
            IsoLevelSetter.Call(dataImage, (NuMediaSoft.NMSDVDNet.IDataImage.eISOLevel)1);
            ImageFlagSetter.Call(dataImage, true);
            fileMap = OptionSlot.CallStatic();
            InitializeFileList();
            Button2.Call(fileLayout);
        }
        private void OnDriveSelected(object sender, System.EventArgs args) {
            ComboItem driveItem = (ComboItem)SharedInstance07.Call(Filter.Call(
                DriveComboBox
            ), SelectedIndexGetter.Call(
                DriveComboBox
            ));
            burnDevice = DeviceGetter.Call(
                engine,
                (short)driveItem.GetValue()
            );
            LoadSpeeds();
            UpdateDeviceInfo();
            RefreshMediaInfo();
        }
        private void OnAddFileClick(object sender, System.EventArgs args) {
            try {

                System.Windows.Forms.OpenFileDialog dialog = SharedInstance70.CallStatic();
                Umbra.Call(dialog, StringResources.GetString(36425));
                if (DialogShower.Call(dialog) ==
                    System.Windows.Forms.DialogResult.Cancel) {
                    return;
                }
                AddFile(SharedStateHolder01.Call(
                    dialog));
                UpdateCapacity();
            } catch {
                StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36458) });
            }
        }
        private void AddFile(string path) {
            System.IO.FileInfo fileInfo = DirectorySlot.CallStatic(path);
            string targetPath = Beta.CallStatic(StringResources.GetString(8844), InstanceHolder51.Call(
                fileInfo
            ));
            AddFileToImage(
                path,
                targetPath
            );
        }
        private void AddFolder(string path) {
            System.IO.DirectoryInfo directory = DirectoryInfoFactory.CallStatic(path);
            System.Uri rootUri = TamaracHolder.CallStatic(path);
            foreach (System.IO.FileInfo file in FileEnumerator.Call(directory, StringResources.GetString(3957), System.IO.SearchOption.AllDirectories)) {
                System.Uri fileUri = TamaracHolder.CallStatic(PathNormalizer.CallStatic(Avatar.Call(file)));
                string relative = HolderThirtyThree.Call(SharedStateHolder11.Call(fileUri), SharedStateHolder11.Call(rootUri), "");
                string separatorText = StringResources.GetString(36501);
                string relativePath, targetPath;
                char separator = System.IO.Path.DirectorySeparatorChar;
                relativePath = HolderThirtyThree.Call(
                    relative, separatorText, SharedInstance09.CallStatic(
                        ref separator
                    )
                );
                targetPath = SensorHost.CallStatic(relativePath, StringResources.GetString(8844), InstanceHolder51.Call(file));
                AddFileToImage(Avatar.Call(file), targetPath);
            }
        }
        private void OnBrowseFolderClick(object sender, System.EventArgs args) {
            NewFolderButtonSetter.Call(FolderDialog, false);
            DescriptionSetter.Call(FolderDialog, StringResources.GetString(36504));
            if (!(DialogShower.Call(
                FolderDialog
            ) == System.Windows.Forms.DialogResult.OK)) {
            } else {
                string selectedPath = SelectedPathGetter.Call(FolderDialog);
                if (Holder39.Call(selectedPath) == 0) {
                    StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36573) });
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
            bool ready = ReadyChecker.Call(burnDevice, false);
            NuMediaSoft.NMSDVDNet.IDiscInfo discInfo = InstanceHolder202.Call(
                burnDevice
            );
            NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType mediaType = InstanceHolder332.Call(discInfo);
            if (mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)0) {
                StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36650) });
            } else if (
                !BlankChecker.Call(
                    discInfo
                )) {
                StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36683) });
            } else {
                bool supported = false;
                if (LarchHolder.Call(burnDevice, (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)17) &&
        mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)9) supported = true;
                if (LarchHolder.Call(burnDevice, (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)19) &&
                    mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)4) supported = true;
                if (LarchHolder.Call(burnDevice, (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)22) && mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)2) supported = true;
                if (LarchHolder.Call(burnDevice, (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)23) && mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)5) supported = true;
                if (LarchHolder.Call(burnDevice, (NuMediaSoft.NMSDVDNet.IDevice.eFeatures)27) &&
        mediaType == (NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType)15) supported = true;
                if (!supported) {
                    StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36758) });
                } else if (
                    !WriteChecker.Call(burnDevice, true, DeviceValueGetter.Call(burnDevice))) {
                    StatusReporter.Call(statusReporter, 10, new string[] { StringResources.GetString(36890) });
                    isWriteBlocked = true;
                } else {
                    isWriteBlocked = false;
                }
            }
        }
        #endregion
    }
}
