/*
 * Fills the form's two study grids from DICOM folders on disk, and sets the form up when it loads.
 * On load the form starts logging, reads its settings, runs the directory scan, starts a file
 * watcher on the watch folder, records screen DPI and docks one of two report panels. The scan
 * first passes two sets of folders to DeleteStaleFolder with their access or creation time. It
 * then reads the first loadable file in each study folder and sends its header fields, file count
 * and byte total to AddOrUpdateRow. ReadTagValue reads a single tag by its hex string, and the
 * size helpers turn byte counts into megabyte text.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using UtilityHelper;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        #region Logic

        /// <summary>
        /// Returns the trimmed text of the tag whose hex string equals tag, or an empty string when
        /// the data set has no such tag.
        /// </summary>
        private string ReadTagValue(string tag, DicomFile d)  // Чтение DICOM
        {
            var file = new { Tag = tag };

            var result = d.DataSet.Where(a => a.Tag.HexadecimalString == file.Tag).FirstOrDefault();

            if (result != null)
            {
                // Tags that do not match the pattern get a text replacement before trimming; tags
                // that match take the date branch below.
                if (!Regex.IsMatch(file.Tag, StringResources.GetString(7855), RegexOptions.IgnoreCase))
                {
                    // Every new { Tag = ... } here has the same shape, so it is the same anonymous
                    // type and can be assigned back to file.
                    file = new
                    {
                        Tag = result.GetString(0, "").Replace(StringResources.GetString(6684), StringResources.GetString(6709)).Trim()
                    };
                }
                else
                {
                    file = new
                    {
                        Tag = result.GetString(0, "").Trim()
                    };

                    // Only an 8-character value, such as a DICOM date in YYYYMMDD form, is
                    // converted; any other length is returned as the trimmed raw text.
                    if (file.Tag.Length == 8)
                    {
                        try
                        {
                            // If GetDateTime throws, the catch keeps the trimmed raw value, so an
                            // unparsable date is still shown as read.
                            file = new
                            {
                                Tag = result.GetDateTime(0).Value.ToString(DateFormat)
                            };
                        }
                        catch
                        {
                        }
                    }
                }
            }
            else
            {
                file = new
                {
                    Tag = String.Empty
                };
            }

            return file.Tag;
        }

        /// <summary>
        /// Builds grid rows from the data folder; study folders under one kind of top folder go to
        /// destinationGrid and the rest to previewGrid.
        /// </summary>
        private void ScanDirectories()   // Сканирование папок
        {
            // Created first so the GetDirectories call below does not fail on a first run.
            if (!Directory.Exists(GetDataFolder()))
            {
                Directory.CreateDirectory(GetDataFolder());
            }

            try
            {
                // The date passed to DeleteStaleFolder is the folder's last access time in
                // DateFormat; the second set below uses creation time instead. If either parent
                // folder is absent, GetDirectories throws and the outer catch ends the whole scan.
                var foldersByAccess = new DirectoryInfo(Path.Combine(GetDataFolder(), StringResources.GetString(7864))).GetDirectories(StringResources.GetString(7881), SearchOption.TopDirectoryOnly).ToList();
                foldersByAccess.ForEach(i =>
                {
                    DeleteStaleFolder(this, i.LastAccessTime.ToString(DateFormat), i.FullName);
                });

                var foldersByCreation = new DirectoryInfo(Path.Combine(GetDataFolder(), StringResources.GetString(7884))).GetDirectories(StringResources.GetString(7881), SearchOption.TopDirectoryOnly).ToList();
                foldersByCreation.ForEach(i =>
                {
                    DeleteStaleFolder(this, i.CreationTime.ToString(DateFormat), i.FullName);
                });

                var files = Directory.GetDirectories(GetDataFolder());

                foreach (var i in files)
                {
                    // Folder names containing resource 7893 are left out in both branches; of the
                    // rest, those containing 7775 feed destinationGrid.
                    if (Path.GetFileName(i).Contains(StringResources.GetString(7775)) && !Path.GetFileName(i).Contains(StringResources.GetString(7893)))
                    {
                        // Only the immediate subfolders of a top folder count as studies; each one
                        // gives at most one row.
                        var results = Directory.GetDirectories(i, StringResources.GetString(3957), SearchOption.TopDirectoryOnly);

                        foreach (var j in results)
                        {
                            // Lists files at every depth. directories.Length counts all of them,
                            // including locked or unreadable files that were skipped, so the row's
                            // file count is the full folder count.
                            var directories = Directory.GetFiles(j, StringResources.GetString(3957), SearchOption.AllDirectories);

                            foreach (var file in directories)
                            {
                                // A locked file, or one that is not DICOM, is skipped and the next
                                // file in the study folder is tried. If no file loads, the study
                                // gets no row.
                                if (file.FileIsLocked())
                                {
                                    continue;
                                }
                                else
                                {
                                    var directoryFile = new DicomFile();
                                    try
                                    {
                                        directoryFile.Load(file);
                                    }
                                    catch
                                    {
                                        continue;
                                    }

                                    // Starts with the raw study date so a value that GetDateTime
                                    // cannot parse is still shown, just unformatted.
                                    var data = directoryFile.DataSet[DicomTags.StudyDate].GetString(0, "");

                                    try
                                    {
                                        data = directoryFile.DataSet[DicomTags.StudyDate].GetDateTime(0).Value.ToString(DateFormat);
                                    }
                                    catch
                                    {
                                    }

                                    // The patient name has the text built from ExportFolder and
                                    // two resource strings replaced. Trim with an empty character
                                    // array removes white space from the patient ID.
                                    AddOrUpdateRow(destinationGrid.Name,
                                        directoryFile.DataSet[DicomTags.StudyInstanceUid].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.PatientsName].GetString(0, "").Replace(string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)),
                                        directoryFile.DataSet[DicomTags.PatientId].ToString().Trim("".ToCharArray()),
                                        data,
                                        directoryFile.DataSet[DicomTags.StudyDescription].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.Modality].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.AccessionNumber].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.ReferringPhysiciansName].GetString(0, ""),
                                        directories.Length,
                                        GetDirectorySize(j));

                                    // One loaded file is enough for the study's header fields, so
                                    // the remaining files are not opened.
                                    break;
                                }
                            }
                        }
                    }
                    else if (!Path.GetFileName(i).Contains(StringResources.GetString(7893)))
                    {
                        var results = Directory.GetDirectories(i, StringResources.GetString(3957), SearchOption.TopDirectoryOnly);

                        foreach (var j in results)
                        {
                            var directories = Directory.GetFiles(j, StringResources.GetString(3957), SearchOption.AllDirectories);

                            foreach (var file in directories)
                            {
                                if (file.FileIsLocked())
                                {
                                    continue;
                                }
                                else
                                {
                                    var directoryFile = new DicomFile();
                                    try
                                    {
                                        directoryFile.Load(file);
                                    }
                                    catch
                                    {
                                        continue;
                                    }

                                    var data = directoryFile.DataSet[DicomTags.StudyDate].GetString(0, "");

                                    try
                                    {
                                        data = directoryFile.DataSet[DicomTags.StudyDate].GetDateTime(0).Value.ToString(DateFormat);
                                    }
                                    catch
                                    {
                                    }

                                    AddOrUpdateRow(previewGrid.Name,
                                        directoryFile.DataSet[DicomTags.StudyInstanceUid].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.PatientsName].GetString(0, "").Replace(string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)),
                                        directoryFile.DataSet[DicomTags.PatientId].ToString().Trim("".ToCharArray()),
                                        data,
                                        directoryFile.DataSet[DicomTags.StudyDescription].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.Modality].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.AccessionNumber].GetString(0, ""),
                                        directoryFile.DataSet[DicomTags.ReferringPhysiciansName].GetString(0, ""),
                                        directories.Length,
                                        GetDirectorySize(j));

                                    break;
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception stops the rest of the scan. Rows already added stay in the grids,
                // and only the message is logged.
                AppendLog(e.Message);
            }
        }


        #region Functions

        /// <summary>
        /// Negative sizes are clamped to zero. The value is always shown in megabytes with
        /// SizeUnits[2], and the format comes from resource 7928.
        /// </summary>
        private static string FormatSize(long sizeInBytes, int decimalPlaces = 0)
        {
            if (sizeInBytes < 0)
            {
                sizeInBytes = 0;
            }

            // For example, 5,242,880 bytes gives 5.
            var size = ToMegabytes(sizeInBytes, 0);

            return string.Format(StringResources.GetString(7928), size, SizeUnits[2]);
        }

        private static float ToMegabytes(long bytes, int decimalPlaces = 0)
        {
            if (bytes < 0)
            {
                bytes = 0;
            }
            // Divides by 1024 twice, in float, so 1,572,864 bytes gives 1.5.
            return bytes / 1024f / 1024f;
        }

        ///////////////////////////////////////////////////////////////////////////////////////////////
        // Получить акутальный размер файлов по папке /////////////////////////////////////////////////

        public long GetDirectorySize(string d)
        {
            // Sums the lengths of all matching files in d and every subfolder. A folder that no
            // longer exists throws, which ScanDirectories' catch handles.
            var files = new DirectoryInfo(d).GetFiles(StringResources.GetString(3957), SearchOption.AllDirectories);

            var result = files.Sum(f => f.Length);

            return result;
        }

        #endregion
        #endregion
        #region Events

        /// <summary>
        /// Runs the startup steps in order. Only a failure in the watcher block or the panel block
        /// lets the rest of the load continue; any other exception skips the remaining steps and is
        /// logged.
        /// </summary>
        private void OnFormLoad(object sender, EventArgs e)
        {
            try
            {
                ProcessHelper.AppIsWork();

                // The status reporter is set before Initialize so logger output is routed to
                // Dispatch from the start.
                Logger.statusReporter = new OptionsCallback(Dispatch);
                Logger.Initialize(LogFileName);

                DicomService.ServiceName = ServiceControllerFactory.GetServiceName();

                var currentTime = DateTime.Now;

                // Sets the last run time to one day after the current time.
                SetLastRunTime(currentTime.AddDays(1));

                LoadConfiguration();
                ReloadSettings();

                // Scans only after LoadConfiguration and ReloadSettings have run.
                ScanDirectories();

                // A watcher failure shows a message box but does not stop the form from loading.
                try
                {
                    if (!Directory.Exists(WatchFolder))
                    {
                        Directory.CreateDirectory(WatchFolder);
                    }

                    Watcher = new FileWatcher(WatchFolder, new OptionsCallback(Dispatch));
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message);
                }

                InitializeView();

                // The Graphics object is disposed by the using block once DpiX and DpiY are
                // copied.
                using (var g = CreateGraphics())
                {
                    DpiX = g.DpiX;
                    DpiY = g.DpiY;
                    g.Flush();
                }

                // Exactly one panel is created, chosen by HasRequiredRuntime. Any error here is
                // swallowed, and ReportTab is then left without a panel.
                try
                {
                    if (HasRequiredRuntime())
                    {
                        fileQueue = new DashboardPanel(new OptionsCallback(Dispatch));
                        ReportTab.Controls.Add(fileQueue);
                        fileQueue.Dock = DockStyle.Fill;
                        fileQueue.BringToFront();
                    }
                    else
                    {
                        pendingQueue = new DiscBurnerPanel(new OptionsCallback(Dispatch));
                        ReportTab.Controls.Add(pendingQueue);
                        pendingQueue.Dock = DockStyle.Fill;
                        pendingQueue.BringToFront();
                    }
                }
                catch
                {
                }
            }
            catch (Exception exception)
            {
                AppendLog(exception.Message);
            }
        }

        #endregion
    }
}
