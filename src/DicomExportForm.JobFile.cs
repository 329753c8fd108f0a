/*
 * Builds one text job file per export group from the form's pending entries, INI media settings,
 * the destination grid and DICOM headers read from each group's files. ExportSelectedFiles runs
 * the whole flow: it filters and prepares jobs, empties the pending list, then for each job writes
 * media lines, a user line, fixed lines, a copy count, a label path, patient lines from the first
 * matching grid row and one block per matching row, followed by blank padding. When the overwrite
 * box is checked, the group's data folder is also zipped with a password chosen by the naming
 * combo box, and the job file points at that archive. Each finished job is reported through
 * UpdateJobState, and the first exception stops all later jobs and is logged.
 */
namespace Interop {
	using System;
	using System.Data;
	using System.Linq;
	using System.Text;
	using System.Security.Cryptography.X509Certificates;
	using System.Security.AccessControl;
	using System.Security.Cryptography;
	using System.Security.Permissions;
	using System.Windows.Forms;
	using System.ServiceProcess;
	using System.Xml.Serialization;
	using System.Threading;
	using System.IO;
	using ClearCanvas.Dicom;
	using iText.Kernel.Font;
	using iText.Kernel.Pdf;
	using iText.Layout;
	using iText.Layout.Element;
	using iText.Layout.Properties;
	using iText.Html2pdf;
	using iText.Html2pdf.Resolver.Font;
	using System.Management;
	using System.Text.RegularExpressions;
	using System.ComponentModel.Design;
	using ComponentFactory.Krypton.Toolkit;
	using Ionic.Zip;

	public sealed partial class DicomExportForm : KryptonForm {
    	/// <summary>
    	/// Writes the job files one group at a time, in the order of the filtered pending entries;
    	/// statusText is set for the whole run and reset at the end, whether or not an exception
    	/// occurred.
    	/// </summary>
    	void ExportSelectedFiles()
        {
            statusText = StringResources.GetString(9360);
            try
            {
                // Only entries that are not read-only and have a Group become jobs, and each job
                // is passed to PrepareJob before any file is written.
                var jobs = files.Cast<FieldSpec>().Where(c => !c.IsReadOnly && !String.IsNullOrEmpty(c.Group)).ToList();
                jobs.ForEach(c => PrepareJob(c));
                // The pending list is emptied before writing starts, so if an exception stops the
                // loop, the jobs after the failing one are neither written nor left in files.
                files.Clear();
                foreach (var job in jobs)
                {
                    var line = "";

                    // The file name is built from jobFolder and the group, and passing false to
                    // the writer overwrites any earlier job file for the same group.
                    using var writer = new StreamWriter(jobFolder + StringResources.GetString(8844) + job.Group + StringResources.GetString(9465), false, encoding);
                    // Fixed media takes precedence: when it is set, the auto-media and size
                    // settings are never read.
                    var fixedMedia = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(482), StringResources.GetString(497)));
                    if (fixedMedia)
                    {
                        line = StringResources.GetString(9474) + IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(506), StringResources.GetString(535));
                        writer.WriteLine(line);
                        line = StringResources.GetString(9497);
                        writer.WriteLine(line);
                    }
                    else
                    {
                        // If neither fixed nor auto media is enabled, no media lines are written
                        // at all.
                        var autoMedia = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(635), StringResources.GetString(497)));
                        var primaryMedia = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(650), StringResources.GetString(535));
                        var secondaryMedia = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(690), StringResources.GetString(681));
                        if (autoMedia)
                        {
                            // The limit and the measured size are both floats, and ConvertSize
                            // with unit argument 0 turns the byte total of the group's data folder
                            // into the unit that is compared with the limit.
                            var sizeLimit = Convert.ToSingle(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(721), StringResources.GetString(3944)));
                            var dataSize = ConvertSize(GetDirectorySize(GetDataDirectory() + StringResources.GetString(8996) + job.Group), 0);
                            var preference = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(750), StringResources.GetString(1960));
                            // The preference decides which media is used when the data fits, and
                            // the other one is used when it does not. For example, with the
                            // preference equal to the first value, a limit of 700 and a size of
                            // 650 give primary media, while 800 gives secondary. A preference
                            // matching neither value writes no media line.
                            if (dataSize <= sizeLimit)
                            {
                                if (preference == StringResources.GetString(1960))
                                {
                                    line = StringResources.GetString(9474) + primaryMedia;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9516);
                                    writer.WriteLine(line);
                                }
                                else if (preference == StringResources.GetString(1969))
                                {
                                    line = StringResources.GetString(9474) + secondaryMedia;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9535);
                                    writer.WriteLine(line);
                                }
                            }
                            else
                            {
                                if (preference == StringResources.GetString(1960))
                                {
                                    line = StringResources.GetString(9474) + secondaryMedia;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9535);
                                    writer.WriteLine(line);
                                }
                                else if (preference == StringResources.GetString(1969))
                                {
                                    line = StringResources.GetString(9474) + primaryMedia;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9516);
                                    writer.WriteLine(line);
                                }
                            }
                        }
                    }

                    // The user line is written only when the environment reports a non-empty user
                    // name.
                    if (Environment.UserName != "")
                    {
                        line = StringResources.GetString(9554) + Environment.UserName;
                        writer.WriteLine(line);
                    }

                    line = StringResources.GetString(9587);
                    writer.WriteLine(line);
                    line = StringResources.GetString(9620);
                    writer.WriteLine(line);

                    // The copy count comes straight from the numeric control, with its default
                    // decimal formatting.
                    line = StringResources.GetString(9651) + copiesNumericUpDown.Value.ToString();
                    writer.WriteLine(line);

                    var dataDirectory = GetDataDirectory();
                    // A missing file in the data directory is first copied from the executable's
                    // folder, overwriting allowed, so that the label line written below names a
                    // file that exists.
                    if (!File.Exists(dataDirectory + Path.DirectorySeparatorChar + StringResources.GetString(9670)))
                    {
                        var appDirectory = Path.GetDirectoryName(Application.ExecutablePath);
                        var source = appDirectory + Path.DirectorySeparatorChar + StringResources.GetString(9670);
                        var targetDirectory = GetDataDirectory();
                        File.Copy(source, targetDirectory + Path.DirectorySeparatorChar + StringResources.GetString(9670), true);

                    }


                    // Pumps pending window messages before the row loop.
                    Application.DoEvents();

                    var labelPrefix = StringResources.GetString(9693);
                    var separator = Path.DirectorySeparatorChar;
                    // The label path is always the data-directory copy, never the one in the
                    // application folder.
                    writer.WriteLine(labelPrefix + dataDirectory + separator + StringResources.GetString(9670));

                    line = StringResources.GetString(9748);
                    writer.WriteLine(line);

                    var count = 0;
                    // Rows are matched by comparing the first cell's text with the job's group,
                    // and rows with an empty first cell are skipped.
                    foreach (DataGridViewRow row in this.destinationGrid.Rows)
                    {
                        if (row.Cells[0].Value != null && row.Cells[0].Value.ToString() == job.Group)
                        {
                            // Every file under the job's Label folder that matches the pattern is
                            // tried in turn. The first one that loads and does not have the
                            // excluded extension is used. Files that fail to load are skipped
                            // silently, and pixel data is not kept in the dataset.
                            var dicomPaths = Directory.GetFiles(job.Label, StringResources.GetString(3957), SearchOption.AllDirectories);
                            var dicomFile = new DicomFile();
                            foreach (var dicomPath in dicomPaths)
                            {
                                try
                                {
                                    if (!new FileInfo(dicomPath).Extension.Equals(StringResources.GetString(7792)))
                                    { dicomFile.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, dicomPath); break; }
                                }
                                catch { }
                            }

                            // Only the first matching row takes case 0, which writes the patient
                            // block once per job, and count is set to 1 there so that later rows
                            // skip it.
                            switch (count)
                            {
                                case 0:
                                    count = 1;
                                    // Names and IDs have configured substrings replaced and are
                                    // trimmed. GetString with a default of "" gives an empty value
                                    // when the tag holds nothing.
                                    var patientName = dicomFile.DataSet[DicomTags.PatientsName].GetString(0, "").Replace(StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), StringResources.GetString(6709)).Trim();
                                    var patientId = dicomFile.DataSet[DicomTags.PatientId].GetString(0, "").Replace(StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    var otherPatientId = dicomFile.DataSet[DicomTags.OtherPatientIds].GetString(0, "").Replace(StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    var birthDate = dicomFile.DataSet[DicomTags.PatientsBirthDate].ToString().Trim();
                                    var sex = dicomFile.DataSet[DicomTags.PatientsSex].ToString().Trim();

                                    line = StringResources.GetString(9779) + patientName;
                                    writer.WriteLine(line);

                                    // A birth date of at least eight characters is reformatted
                                    // with the current culture's short date pattern. If parsing
                                    // fails, the raw tag text is kept. Later password choices use
                                    // this formatted value.
                                    if (birthDate.Length >= 8)
                                    {
                                        try
                                        {
                                            DateTime v = dicomFile.DataSet[DicomTags.PatientsBirthDate].GetDateTime(0).Value;
                                            birthDate = v.ToShortDateString();
                                        }
                                        catch { }
                                    }

                                    line = StringResources.GetString(9806) + patientId;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9806) + otherPatientId;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9806) + patientName;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9806) + birthDate;
                                    writer.WriteLine(line);
                                    line = StringResources.GetString(9806) + sex;
                                    writer.WriteLine(line);
                                    // Without the overwrite option, the job line points at the
                                    // group's data folder. With it, the folder is zipped and the
                                    // line points at the archive instead.
                                    if (!overwriteCheckBox.Checked)
                                        line = StringResources.GetString(9833) + GetDataDirectory() + StringResources.GetString(8996) + job.Group;
                                    else
                                    {
                                        this.AppendLog(StringResources.GetString(9848) + job.Group + StringResources.GetString(9891));
                                        using var zip = new ZipFile();
                                        string password = StringResources.GetString(9900);
                                        // The password follows the naming mode: 2 uses the
                                        // archive-name text, 1 the patient ID, 0 the birth date,
                                        // and 3 a combination of both. An empty source, or any
                                        // other index, falls back to the default string.
                                        switch (namingComboBox.SelectedIndex)
                                        {
                                            case 2:
                                                password = !string.IsNullOrEmpty(archiveNameTextBox.Text.Trim()) ? archiveNameTextBox.Text.Trim() : StringResources.GetString(9900);
                                                break;
                                            case 1:
                                                password = !string.IsNullOrEmpty(patientId) ? patientId : StringResources.GetString(9900);
                                                break;
                                            case 0:
                                                password = !string.IsNullOrEmpty(birthDate) ? birthDate : StringResources.GetString(9900);
                                                break;
                                            case 3:
                                                var combined = "";
                                                try
                                                {
                                                    // Uses the last four characters of the patient ID
                                                    // plus the birth date with one configured substring
                                                    // removed; for example, ID "AB123456" contributes
                                                    // "3456". An ID shorter than four characters makes
                                                    // Substring throw, so combined stays empty and the
                                                    // default password is used.
                                                    combined = patientId.Substring(patientId.Length - 4, 4) + birthDate.Replace(StringResources.GetString(9907), "");
                                                }
                                                catch { }
                                                password = !string.IsNullOrEmpty(combined) ? combined : StringResources.GetString(9900);
                                                break;
                                        }


                                        // The password is set before AddDirectory, so it applies
                                        // to the entries added after it.
                                        zip.Password = password;

                                        zip.AddDirectory(GetDataDirectory() + StringResources.GetString(8996) + job.Group);
                                        // The archive is saved beside the group folder, under the
                                        // same path with the archive suffix added.
                                        zip.Save(GetDataDirectory() + StringResources.GetString(8996) + job.Group + StringResources.GetString(9891));

                                        // Builds the same archive path that Save used, so the job
                                        // file names the file that was just written.
                                        line = string.Concat(new string[] { StringResources.GetString(9833), GetDataDirectory(), StringResources.GetString(8996), job.Group, StringResources.GetString(9891) });

                                        this.AppendLog(StringResources.GetString(9922) + job.Label);

                                        Thread.Sleep(2000);

                                    }
                                    writer.WriteLine(line);

                                    break;
                            }

                            // Cells are read by column name, and Convert.ToString turns null cells
                            // into empty strings. Name and identifier get the same substring
                            // replacement as the DICOM patient name, while the "other" value is
                            // written as its object text.
                            string applicant = Convert.ToString(row.Cells[StringResources.GetString(9990)].Value);
                            string date = Convert.ToString(row.Cells[StringResources.GetString(10015)].Value);
                            string name = Convert.ToString(row.Cells[StringResources.GetString(10040)].Value).Replace(StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), StringResources.GetString(6709));
                            var other = row.Cells[StringResources.GetString(10067)].Value;
                            var identifier = Convert.ToString(row.Cells[StringResources.GetString(10096)].Value).Replace(StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), StringResources.GetString(6709));

                            line = StringResources.GetString(9806) + applicant;
                            writer.WriteLine(line);
                            line = StringResources.GetString(9806) + other;
                            writer.WriteLine(line);
                            line = StringResources.GetString(9806) + name;
                            writer.WriteLine(line);
                            line = StringResources.GetString(9806) + date;
                            writer.WriteLine(line);
                            line = StringResources.GetString(9806) + identifier;
                            writer.WriteLine(line);


                            // The first matching row leaves count at 2, since case 0 sets it to 1
                            // before this increment. Each later row adds one.
                            count++;
                        }
                    }
                    // Pads the file with 5 - (count - 1) empty-prefixed lines. No matching row
                    // gives 6, one row gives 4, two rows give 3, and six or more rows give none,
                    // because the bound becomes zero or negative.
                    for (var i = 0; i < (5 - (count - 1)); i++)
                    {
                        line = StringResources.GetString(9806);
                        writer.WriteLine(line);
                    }
                    // The file is closed before the job state is updated, so the finished file is
                    // complete on disk when the job is reported.
                    writer.Close();
                    writer.Dispose();


                    // Reports the job's group together with a fixed state text and the value 60.
                    this.UpdateJobState(60, new string[] { job.Group, StringResources.GetString(10129) });
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged, and control skips straight to resetting
                // the status text.
                this.AppendLog(ex.Message);
            }
            // Clearing statusText ends the status shown for this export.
            statusText = "";
        }}}
