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
        private void WriteBurnJobFiles()
        {
            statusText = StringResources.GetString(10162);
            try
            {
                List<FieldSpec> items = files.Cast<FieldSpec>().Where(IsSelected).ToList();
                items.ForEach(ClearSelection);
                files.ResetBindings();
                using (List<FieldSpec>.Enumerator enumerator = items.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        FieldSpec item = enumerator.Current;
                        string text = "";
                        using StreamWriter streamWriter = new StreamWriter(string.Concat(outputFolder, StringResources.GetString(8844), item.Group, StringResources.GetString(10267)), false, encoding);
                        using StreamWriter streamWriter2 = new StreamWriter(string.Concat(outputFolder, StringResources.GetString(8844), item.Group, StringResources.GetString(10276)), false, encoding);
                        text = string.Concat(StringResources.GetString(10285), GetStagingFolder(), StringResources.GetString(8996), item.Group);
                        streamWriter.WriteLine(text);
                        bool flag = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(482), StringResources.GetString(497)));
                        if (flag)
                        {
                            text = string.Concat(StringResources.GetString(10296), IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(542), StringResources.GetString(567)));
                            streamWriter.WriteLine(text);
                            string text2 = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(572), StringResources.GetString(605));
                            text = string.Concat(StringResources.GetString(10317), text2.Split(StringResources.GetString(6709).ToCharArray())[1]);
                            streamWriter.WriteLine(text);
                        }
                        else
                        {
                            bool flag2 = Convert.ToBoolean(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(635), StringResources.GetString(497)));
                            string text3 = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(788), StringResources.GetString(567));
                            string text4 = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(835), StringResources.GetString(815));
                            if (flag2)
                            {
                                float num = Convert.ToSingle(IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(862), StringResources.GetString(3944)));
                                float num2 = ConvertSize(GetFolderSize(string.Concat(GetStagingFolder(), StringResources.GetString(8996), item.Group)), 0);
                                string text5 = IniFile.ReadIniValue(folderPath, StringResources.GetString(447), StringResources.GetString(887), StringResources.GetString(1960));
                                if (num2 <= num)
                                {
                                    if (text5.Equals(StringResources.GetString(1960)))
                                    {
                                        text = string.Concat(StringResources.GetString(10296), text3);
                                        streamWriter.WriteLine(text);
                                        text = StringResources.GetString(10340);
                                        streamWriter.WriteLine(text);
                                    }
                                    else if (text5.Equals(StringResources.GetString(1969)))
                                    {
                                        text = string.Concat(StringResources.GetString(10296), text4);
                                        streamWriter.WriteLine(text);
                                        text = StringResources.GetString(10365);
                                        streamWriter.WriteLine(text);
                                    }
                                }
                                else if (text5.Equals(StringResources.GetString(1960)))
                                {
                                    text = string.Concat(StringResources.GetString(10296), text4);
                                    streamWriter.WriteLine(text);
                                    text = StringResources.GetString(10365);
                                    streamWriter.WriteLine(text);
                                }
                                else if (text5.Equals(StringResources.GetString(1969)))
                                {
                                    text = string.Concat(StringResources.GetString(10296), text3);
                                    streamWriter.WriteLine(text);
                                    text = StringResources.GetString(10340);
                                    streamWriter.WriteLine(text);
                                }
                            }
                        }
                        if (!Environment.UserName.Equals(""))
                        {
                            text = string.Concat(StringResources.GetString(10390), Environment.UserName);
                            streamWriter.WriteLine(text);
                        }
                        text = StringResources.GetString(10405);
                        streamWriter.WriteLine(text);
                        text = StringResources.GetString(10434);
                        streamWriter.WriteLine(text);
                        text = string.Concat(StringResources.GetString(10463), optionComboBox.SelectedItem.ToString());
                        streamWriter.WriteLine(text);
                        if (!File.Exists(string.Concat(GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478))))
                        {
                            string str = Path.GetDirectoryName(Application.ExecutablePath);
                            File.Copy(string.Concat(str, Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478)), string.Concat(GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478)), true);
                        }
                        Application.DoEvents();
                        text = string.Concat(StringResources.GetString(10501), GetStagingFolder(), Path.DirectorySeparatorChar.ToString(), StringResources.GetString(10478));
                        streamWriter.WriteLine(text);
                        text = string.Concat(new string[]
                        {
                            StringResources.GetString(10542),
                            outputFolder,
                            StringResources.GetString(8844),
                            item.Group,
                            StringResources.GetString(10276)
                        });
                        streamWriter.WriteLine(text);
                        int num3 = 0;
                        foreach (DataGridViewRow dataGridViewRow2 in destinationGrid.Rows)
                        {
                            if (dataGridViewRow2.Cells[0].Value != null && dataGridViewRow2.Cells[0].Value.ToString().Equals(item.Group))
                            {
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
                                if (num3 == 0)
                                {
                                    num3 = 1;
                                    string text2 = Regex.Replace(dicomFile.DataSet[DicomTags.PatientsName].GetString(0, ""), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709)).Trim();
                                    string text3 = Regex.Replace(dicomFile.DataSet[DicomTags.PatientId].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    string text4 = Regex.Replace(dicomFile.DataSet[DicomTags.OtherPatientIds].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
                                    string text5 = dicomFile.DataSet[DicomTags.PatientsBirthDate].ToString().Trim();
                                    string text6 = dicomFile.DataSet[DicomTags.PatientsSex].ToString().Trim();
                                    if (text2.Length <= 10)
                                    {
                                        text = string.Concat(StringResources.GetString(10571), text2);
                                    }
                                    else
                                    {
                                        text = string.Concat(StringResources.GetString(10571), text2.Substring(0, 10));
                                    }
                                    streamWriter.WriteLine(text);
                                    if (text5.Length >= 8)
                                    {
                                        try
                                        {
                                            DateTime value = dicomFile.DataSet[DicomTags.PatientsBirthDate].GetDateTime(0).Value;
                                            text5 = value.ToShortDateString();
                                        }
                                        catch
                                        {
                                        }
                                    }
                                    text = string.Concat(StringResources.GetString(10598), text3);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10619), text4);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10650), text2);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10675), text5);
                                    streamWriter2.WriteLine(text);
                                    text = string.Concat(StringResources.GetString(10710), text6);
                                    streamWriter2.WriteLine(text);
                                    if (!overwriteCheckBox.Checked)
                                    {
                                        text = string.Concat(StringResources.GetString(10285), GetStagingFolder(), StringResources.GetString(8996), item.Group);
                                    }
                                    else
                                    {
                                        AppendLog(string.Concat(StringResources.GetString(9848), item.Group, StringResources.GetString(9891)));
                                        using ZipFile zipFile = new ZipFile();
                                        string password = StringResources.GetString(9900);
                                        switch (namingComboBox.SelectedIndex)
                                        {
                                            case 2:
                                                password = !archiveNameTextBox.Text.Trim().Equals("") ? archiveNameTextBox.Text.Trim() : StringResources.GetString(9900);
                                                break;
                                            case 1:
                                                password = !text3.Equals("") ? text3 : StringResources.GetString(9900);
                                                break;
                                            case 0:
                                                password = !text5.Equals("") ? text5 : StringResources.GetString(9900);
                                                break;
                                            case 3:
                                                string text7 = "";
                                                try
                                                {
                                                    text7 = string.Concat(text3.Substring(text3.Length - 4, 4), Regex.Replace(text5, StringResources.GetString(9907), ""));
                                                }
                                                catch
                                                {
                                                }
                                                password = !text7.Equals("") ? text7 : StringResources.GetString(9900);
                                                break;
                                        }
                                        zipFile.Password = password;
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
                                        AppendLog(string.Concat(StringResources.GetString(9922), item.Label, StringResources.GetString(9951), password));
                                        Thread.Sleep(2000);
                                    }
                                    streamWriter.WriteLine(text);
                                }
                                string text10 = Convert.ToString(dataGridViewRow2.Cells[StringResources.GetString(9990)].Value);
                                string text11 = Convert.ToString(dataGridViewRow2.Cells[StringResources.GetString(10015)].Value);
                                string text12 = Regex.Replace(Convert.ToString(dataGridViewRow2.Cells[StringResources.GetString(10040)].Value), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709));
                                object value2 = dataGridViewRow2.Cells[StringResources.GetString(10067)].Value;
                                string text13 = Regex.Replace(Convert.ToString(dataGridViewRow2.Cells[StringResources.GetString(10096)].Value), string.Concat(StringResources.GetString(7902), ExportFolder, StringResources.GetString(7925)), StringResources.GetString(6709));
                                text = string.Concat(StringResources.GetString(10733), num3, StringResources.GetString(10750), text10);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10753), num3, StringResources.GetString(10750), value2);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10774), num3, StringResources.GetString(10750), text12);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10805), num3, StringResources.GetString(10750), text11);
                                streamWriter2.WriteLine(text);
                                text = string.Concat(StringResources.GetString(10822), num3, StringResources.GetString(10750), text13);
                                streamWriter2.WriteLine(text);
                                num3++;
                            }
                        }
                        streamWriter.Close();
                        streamWriter.Dispose();
                        streamWriter2.Close();
                        streamWriter2.Dispose();
                        ReportProgress(60, new string[] { item.Group, StringResources.GetString(10129) });
                    }
                }
            }
            catch (Exception ex)
            {
                AppendLog(ex.Message);
            }
            statusText = "";
        }
    }
}
