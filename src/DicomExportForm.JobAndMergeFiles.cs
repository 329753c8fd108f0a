/*
 * Writes two text files into the output folder for each selected export group, and the method's
 * name calls them burn job files. The first file lists the staging path, the media choice, the
 * user, the options and the path of the second file. The second file holds patient fields and one
 * numbered block of fields per matching grid row. Media settings come from an INI file under
 * folderPath, patient fields come from a DICOM file under the group's Label folder, and row fields
 * come from destinationGrid rows whose first cell equals the group. When overwriteCheckBox is
 * checked, the group's staging folder is first zipped with a password, and the first file points
 * at the zip instead of the folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using Ionic.Zip;

namespace Interop
{
    public sealed partial class DicomExportForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        /// <summary>
        /// Runs through the selected groups one at a time inside a single try block. An exception
        /// in any group is logged and ends the run, so later groups get no files. statusText is set
        /// at the start and cleared on both the normal and the failing path.
        /// </summary>
        private void WriteBurnJobFiles()
        {
            statusText = StringResources.GetString(10162);
            try
            {
                // Copies the selected entries into a separate list before their selection is
                // cleared, so clearing and the binding refresh cannot change which groups get
                // processed.
                List<FieldSpec> items = files.Cast<FieldSpec>().Where(IsSelected).ToList();
                items.ForEach(ClearSelection);
                files.ResetBindings();
                using (List<FieldSpec>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        FieldSpec item = enumerator.Current;
                        // Two writers are opened per group, both overwriting (append is false) and
                        // both using the form's encoding. streamWriter receives the settings lines
                        // and streamWriter2 receives the patient and row lines.
                        string text = "";
                        using StreamWriter streamWriter = new StreamWriter(string.Concat(outputFolder, StringResources.GetString(8844), item.Group, StringResources.GetString(10267)), false, encoding);
                        using StreamWriter streamWriter2 = new StreamWriter(string.Concat(outputFolder, StringResources.GetString(8844), item.Group, StringResources.GetString(10276)), false, encoding);
                        // The first line of the first file is the group's folder under the staging
                        // folder. The zip branch below may later add the zip path as well.
                        text = string.Concat(StringResources.GetString(10285), GetStagingFolder(), StringResources.GetString(8996), item.Group);
                        streamWriter.WriteLine(text);
                        // Convert.ToBoolean throws on any INI value other than a true or false
                        // string. That exception is caught by the outer handler and stops all
                        // remaining groups.
                        bool fixedMedia = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(482), StringResources.GetString(497)));
                        if (fixedMedia)
                        {
                            // With fixed media, the configured media value is written as read, and
                            // no size check is made.
                            text = string.Concat(StringResources.GetString(10296), IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(542), StringResources.GetString(567)));
                            streamWriter.WriteLine(text);
                            string fixedMediaOption = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(572), StringResources.GetString(605));
                            // Only the second part of the fixed media option, after splitting on
                            // the separator characters, is written. An option with no separator
                            // makes index 1 throw, which ends the run through the outer catch.
                            text = string.Concat(StringResources.GetString(10317), fixedMediaOption.Split(StringResources.GetString(6709).ToCharArray())[1]);
                            streamWriter.WriteLine(text);
                        }
                        else
                        {
                            // Without fixed media, media lines are written only when auto
                            // selection is on. With auto selection off, the first file gets no
                            // media lines.
                            bool autoMedia = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(635), StringResources.GetString(497)));
                            string primaryMedia = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(788), StringResources.GetString(567));
                            string secondaryMedia = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(835), StringResources.GetString(815));
                            if (autoMedia)
                            {
                                float sizeLimit = Convert.ToSingle(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(862), StringResources.GetString(3944)));
                                // The group's staging folder size is passed through ConvertSize
                                // and then compared with the configured limit.
                                float dataSize = ConvertSize(GetFolderSize(string.Concat(GetStagingFolder(), StringResources.GetString(8996), item.Group)), 0);
                                string preference = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(887), StringResources.GetString(1960));
                                // The preference picks which media is used when the data fits, and
                                // the other media is used when it does not. For example, with the
                                // first preference value and a size at or below the limit,
                                // primaryMedia is written with its companion line. Above the
                                // limit, secondaryMedia is written with its companion line. A
                                // preference that matches neither value writes no media lines.
                                if (dataSize <= sizeLimit)
                                {
                                    if (preference.Equals(StringResources.GetString(1960)))
                                    {
                                        text = string.Concat(StringResources.GetString(10296), primaryMedia);
                                        streamWriter.WriteLine(text);
                                        text = StringResources.GetString(10340);
                                        streamWriter.WriteLine(text);
                                    }
                                    else if (preference.Equals(StringResources.GetString(1969)))
                                    {
                                        text = string.Concat(StringResources.GetString(10296), secondaryMedia);
                                        streamWriter.WriteLine(text);
                                        text = StringResources.GetString(10365);
                                        streamWriter.WriteLine(text);
                                    }
                                }
                                else if (preference.Equals(StringResources.GetString(1960)))
                                {
                                    text = string.Concat(StringResources.GetString(10296), secondaryMedia);
                                    streamWriter.WriteLine(text);
                                    text = StringResources.GetString(10365);
                                    streamWriter.WriteLine(text);
                                }
                                else if (preference.Equals(StringResources.GetString(1969)))
                                {
                                    text = string.Concat(StringResources.GetString(10296), primaryMedia);
                                    streamWriter.WriteLine(text);
                                    text = StringResources.GetString(10340);
                                    streamWriter.WriteLine(text);
                                }
                            }
                        }
                        // The user line is written only when the environment reports a non-empty
                        // user name.
                        if (!Environment.UserName.Equals(""))
                        {
                            text = string.Concat(StringResources.GetString(10390), Environment.UserName);
                            streamWriter.WriteLine(text);
                        }
                        text = StringResources.GetString(10405);
                        streamWriter.WriteLine(text);
                        text = StringResources.GetString(10434);
                        streamWriter.WriteLine(text);
                        // Records the option currently chosen in optionComboBox. SelectedItem must
                        // be set, or ToString throws and the run stops.
                        text = string.Concat(StringResources.GetString(10463), optionComboBox.SelectedItem.ToString());
                        streamWriter.WriteLine(text);
                        // A helper file is copied from the executable's directory into the staging
                        // folder only when it is missing there. The first file then references the
                        // staged copy, so that copy must exist before the reference is written.
                        if (!File.Exists(string.Concat(GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478))))
                        {
                            string str = Path.GetDirectoryName(Application.ExecutablePath);
                            File.Copy(string.Concat(str, Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478)), string.Concat(GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478)), true);
                        }
                        // Lets the form process pending messages while the loop runs on the UI
                        // thread.
                        Application.DoEvents();
                        text = string.Concat(StringResources.GetString(10501), GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478));
                        streamWriter.WriteLine(text);
                        // Points the first file at the second file. The path is built from the
                        // same parts used to open streamWriter2.
                        text = string.Concat(new string[]
                        {
                            StringResources.GetString(10542),
                            outputFolder,
                            StringResources.GetString(8844),
                            item.Group,
                            StringResources.GetString(10276)
                        });
                        streamWriter.WriteLine(text);
                        // count is both the first-row flag and the row number. It is 0 before any
                        // matching row, is set to 1 for the first row, and goes up after each row,
                        // so row blocks are numbered 1, 2, 3 and so on.
                        int count = 0;
                        foreach (DataGridViewRow row in destinationGrid.Rows)
                        {
                            // Only rows whose first cell is non-null and whose text equals the
                            // group contribute to this group's files.
                            if (row.Cells[0].Value != null && row.Cells[0].Value.ToString().Equals(item.Group))
                            {
                                // Searches every subfolder of the group's Label path. The first
                                // file whose name is not the excluded one and that loads without
                                // an exception is kept. Load failures are ignored so the search
                                // can continue. Pixel data is not stored, which keeps the load
                                // limited to header fields.
                                string[] sourceFiles = Directory.GetFiles(item.Label, StringResources.GetString(3957), SearchOption.AllDirectories);
                                DicomFile dicomFile = new DicomFile();
                                string[] array = sourceFiles;
                                for (int i = 0; i < array.Length; i++)
                                {
                                    string fileName = array[i];
                                    try
                                    {
                                        if (!Path.GetFileName(fileName).Equals(StringResources.GetString(7792)))
                                        {
                                            dicomFile.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, fileName);
                                            break;
                                        }
                                    }
                                    catch
                                    {
                                    }
                                }
                                // Patient fields are written once per group and are taken from the
                                // first matching row's DICOM file. DICOM files loaded for later
                                // rows are not used for these fields.
                                if (count == 0)
                                {
                                    count = 1;
                                    // Patient name, ID and other IDs are each cleaned with a regex
                                    // replace and then trimmed. For the name, the pattern is built
                                    // around ExportFolder.
                                    string patientName = Regex.Replace(dicomFile.DataSet[DicomTags.PatientsName].GetString(0, ""), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)).Trim();
                                    string patientId = Regex.Replace(dicomFile.DataSet[DicomTags.PatientId].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    string otherPatientId = Regex.Replace(dicomFile.DataSet[DicomTags.OtherPatientIds].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    string birthDate = dicomFile.DataSet[DicomTags.PatientsBirthDate].ToString().Trim();
                                    string sex = dicomFile.DataSet[DicomTags.PatientsSex].ToString().Trim();
                                    // The first file gets at most 10 characters of the name. For
                                    // example, a 14-character name is cut to its first 10. The
                                    // second file, written below, gets the full name.
                                    if (patientName.Length <= 10)
                                    {
                                        text = string.Concat(StringResources.GetString(10571), patientName);
                                    }
                                    else
                                    {
                                        text = string.Concat(StringResources.GetString(10571), patientName.Substring(0, 10));
                                    }
                                    streamWriter.WriteLine(text);
                                    // Only birth dates of at least 8 characters are reformatted,
                                    // into the current culture's short date form. If parsing
                                    // fails, the raw trimmed value is kept.
                                    if (birthDate.Length >= 8)
                                    {
                                        try
                                        {
                                            DateTime value = dicomFile.DataSet[DicomTags.PatientsBirthDate].GetDateTime(0).Value;
                                            birthDate = value.ToShortDateString();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    text = string.Concat(StringResources.GetString(10598), patientId);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10619), otherPatientId);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10650), patientName);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10675), birthDate);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10710), sex);
                                    streamWriter2.WriteLine(text);
                                    // Unchecked, the first file lists the staging folder as it is.
                                    // Checked, the folder is zipped and the zip path is listed.
                                    if (!overwriteCheckBox.Checked)
                                    {
                                        text = string.Concat(StringResources.GetString(10285), GetStagingFolder(), StringResources.GetString(8996), item.Group);
                                    }
                                    else
                                    {
                                        AppendLog(string.Concat(StringResources.GetString(9848), item.Group, StringResources.GetString(9891)));
                                        using ZipFile zipFile = new ZipFile();
                                        string password = StringResources.GetString(9900);
                                        // The combo index picks the zip password source. The
                                        // fallback resource is used when the chosen source is
                                        // empty and for any index outside 0 to 3.
                                        switch (namingComboBox.SelectedIndex)
                                        {
                                            case 2:
                                                password = !archiveNameTextBox.Text.Trim().Equals("") ? archiveNameTextBox.Text.Trim() : StringResources.GetString(9900);
                                                break;
                                            case 1:
                                                password = !patientId.Equals("") ? patientId : StringResources.GetString(9900);
                                                break;
                                            case 0:
                                                password = !birthDate.Equals("") ? birthDate : StringResources.GetString(9900);
                                                break;
                                            case 3:
                                                string combined = "";
                                                try
                                                {
                                                    // Joins the last four characters of the patient ID
                                                    // with the birth date after a regex removal. For
                                                    // example, an ID of 12345678 gives 5678 followed by
                                                    // the cleaned date. An ID shorter than 4 characters
                                                    // makes Substring throw, so combined stays empty and
                                                    // the fallback is used.
                                                    combined = string.Concat(patientId.Substring(patientId.Length - 4, 4), Regex.Replace(birthDate, StringResources.GetString(9907), ""));
                                                }
                                                catch
                                                {
                                                }
                                                password = !combined.Equals("") ? combined : StringResources.GetString(9900);
                                                break;
                                        }
                                        zipFile.Password = password;
                                        // The whole group folder is added to the archive, which is
                                        // saved beside that folder under the group name plus the
                                        // zip suffix.
                                        zipFile.AddDirectory(string.Concat(GetStagingFolder(), StringResources.GetString(8996), item.Group));
                                        zipFile.Save(string.Concat(GetStagingFolder(), StringResources.GetString(8996), item.Group, StringResources.GetString(9891)));
                                        text = string.Concat(new string[]
                                        {
                                            StringResources.GetString(10285),
                                            GetStagingFolder(),
                                            StringResources.GetString(8996),
                                            item.Group,
                                            StringResources.GetString(9891)
                                        });
                                        // The log line records the group's Label path and the
                                        // password that was applied.
                                        AppendLog(string.Concat(StringResources.GetString(9922), item.Label, StringResources.GetString(9951), password));
                                        // Blocks the current thread for two seconds after each zip
                                        // is saved.
                                        Thread.Sleep(2000);
                                    }
                                    streamWriter.WriteLine(text);
                                }
                                // These values are read by column name from the current row, and
                                // Convert.ToString turns a null cell into an empty string. The
                                // name and identifier values get the same ExportFolder-based
                                // replace as the patient name. The other value is written as the
                                // raw cell object.
                                string applicant = Convert.ToString(row.Cells[StringResources.GetString(9990)].Value);
                                string date = Convert.ToString(row.Cells[StringResources.GetString(10015)].Value);
                                string name = Regex.Replace(Convert.ToString(row.Cells[StringResources.GetString(10040)].Value), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709));
                                object other = row.Cells[StringResources.GetString(10067)].Value;
                                string identifier = Regex.Replace(Convert.ToString(row.Cells[StringResources.GetString(10096)].Value), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709));
                                // Each row adds five lines to the second file. Each line joins a
                                // field prefix, the row number, a separator and the value, so the
                                // first matching row writes number 1 in all five lines.
                                text = string.Concat(StringResources.GetString(10733), count, StringResources.GetString(10750), applicant);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10753), count, StringResources.GetString(10750), other);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10774), count, StringResources.GetString(10750), name);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10805), count, StringResources.GetString(10750), date);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10822), count, StringResources.GetString(10750), identifier);
                                streamWriter2.WriteLine(text);
                                count++;
                            }
                        }
                        // Both files are closed before progress is reported, so they are complete
                        // on disk when the group is reported. The using declarations dispose them
                        // again at the end of the iteration.
                        streamWriter.Close();
                        streamWriter.Dispose();
                        streamWriter2.Close();
                        streamWriter2.Dispose();
                        // Reports a fixed value of 60 together with the group name and a status
                        // string, once per group that completed.
                        ReportProgress(60, new string[] { item.Group, StringResources.GetString(10129) });
                    }
                }
            }
            catch (Exception ex)
            {
                // Only the exception message is logged. Groups not yet processed are skipped.
                AppendLog(ex.Message);
            }
            statusText = "";
        }
    }
}
