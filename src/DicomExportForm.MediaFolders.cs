/*
 * Stages export media folders under the data folder from rows of destinationGrid, taking the
 * selected rows when toggleCheckBox is checked and enabled, or else every row. Each row's
 * top-level source directories are copied into numbered subfolders of a new folder. The files
 * copied there are indexed in a DicomDirectory that is saved inside that folder. An extra folder
 * picked in folderCombo can also be merged in, and a FieldSpec describing the folder is then added
 * to files. BuildMediaFoldersPerRow makes one folder per row, and BuildMediaFoldersPerStudy makes
 * one per distinct study key. Both finish by calling RunBackgroundTask when files holds queued
 * entries.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
		private void BuildMediaFoldersPerRow()
		{
			string folderName;
			string burnSize = "";
			// Only device indexes 2 and 3 set a burn size; any other index leaves it empty in
			// every FieldSpec this call creates.
			switch (deviceComboBox.SelectedIndex)
			{
				case 2:
					burnSize = StringResources.GetString(567);
					break;
				case 3:
					burnSize = StringResources.GetString(6854);
					break;
			}
			DataGridViewRow[] rows = null;
			if (toggleCheckBox.Checked && toggleCheckBox.Enabled)
			{
				rows = new DataGridViewRow[destinationGrid.SelectedRows.Count];
				destinationGrid.SelectedRows.CopyTo(rows, 0);
			}
			else
			{
				rows = new DataGridViewRow[destinationGrid.Rows.Count];
				destinationGrid.Rows.CopyTo(rows, 0);
			}

			// The subfolder counter is not reset per row: if the first row has three source
			// directories they get 1, 2 and 3, and the next row starts at 4.
			int i = 1;
			foreach (DataGridViewRow row in rows)
			{
				SetLastRunTime(DateTime.Now);
				// A row whose second cell already has a value is skipped and gets no folder.
				if (row.Cells[1].Value != null)
				{
					continue;
				}
				try
				{
					string name = Regex.Replace(row.Cells[StringResources.GetString(8962)].Value.ToString().Trim(), StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), "");
					string separator = StringResources.GetString(8993);
					DicomDirectory dicomDirectory;
					FieldSpec item;
					DateTime now = DateTime.Now;
					// The Ticks suffix keeps two exports of the same name at different moments in
					// separate folders.
					folderName = name + separator + now.Ticks;
					if (!Directory.Exists(GetDataFolder() + StringResources.GetString(8996) + folderName))
					{
						Directory.CreateDirectory(GetDataFolder() + StringResources.GetString(8996) + folderName);
					}
					dicomDirectory = new DicomDirectory("");
					foreach (string sourceDir in Directory.GetDirectories(GetDataFolder() + StringResources.GetString(9009) + row.Tag, StringResources.GetString(3957), SearchOption.TopDirectoryOnly))
					{
						string target = string.Concat(new string[] { GetDataFolder(), StringResources.GetString(8996), folderName, StringResources.GetString(8844), PadFileName(i.ToString(), StringResources.GetString(9030)) });
						// A failed copy returns at once, so RunBackgroundTask is not reached for
						// FieldSpec entries already added by earlier rows.
						if (!CopyDirectory(string.Concat(new object[] { GetDataFolder(), StringResources.GetString(9009), row.Tag, StringResources.GetString(8844), Path.GetFileName(sourceDir) }), target, false))
							return;
						string relativePath = "";
						foreach (string f in Directory.GetFiles(target, StringResources.GetString(3957), SearchOption.AllDirectories))
						{
							// The relative path is the text after the first case-insensitive match
							// of folderName in the full file path, with its leading separator
							// character dropped.
							relativePath = Regex.Split(f, Regex.Escape(folderName), RegexOptions.IgnoreCase)[1].Substring(1);
							dicomDirectory.AddFile(f, relativePath);
						}
						i++;
					}
					// The first cell is set before the index is saved, so it keeps the folder name
					// even if a later step throws.
					row.Cells[0].Value = folderName;
					dicomDirectory.Save(GetDataFolder() + StringResources.GetString(8996) + folderName + StringResources.GetString(9035));
					bool copyFromFolder;
					// The folder combo is used only when an item is selected, its text differs
					// from the excluded resource string, and the directory still exists.
					if (folderCombo.SelectedIndex != -1 && !folderCombo.Text.Equals(StringResources.GetString(9054)))
						copyFromFolder = Directory.Exists(folderCombo.SelectedValue.ToString());
					else
						copyFromFolder = false;
					if (copyFromFolder)
					{
						if (!CopyDirectory(folderCombo.SelectedValue.ToString(), GetDataFolder() + StringResources.GetString(8996) + folderName, false))
							return;
					}
					item = new FieldSpec(burnSize, GetDataFolder() + StringResources.GetString(8996) + folderName, "", folderName, true, false);
					files.Add(item);
				}
				catch (Exception ex)
				{
					// A failing row is cleared and deselected, and its message is logged; the loop
					// goes on with the next row.
					row.Cells[1].Value = null;
					row.Selected = false;
					AppendLog(ex.Message);
				}
			}
			if (files.Cast<FieldSpec>().Select(tmpworker => !tmpworker.IsReadOnly).Count() > 0)
			{
				RunBackgroundTask();
			}
		}
	
		private void BuildMediaFoldersPerStudy()
		{
			string burnSize = "";
			string mediaFolder = "";

			switch (deviceComboBox.SelectedIndex)
			{
				case 2:
					burnSize = StringResources.GetString(567);
					break;
				case 3:
					burnSize = StringResources.GetString(6854);
					break;
			}

			DataGridViewRow[] rows = null;
			try
			{
				if (toggleCheckBox.Checked && toggleCheckBox.Enabled)
				{
					rows = new DataGridViewRow[destinationGrid.SelectedRows.Count];
					destinationGrid.SelectedRows.CopyTo(rows, 0);
				}
				else
				{
					rows = new DataGridViewRow[destinationGrid.Rows.Count];
					destinationGrid.Rows.CopyTo(rows, 0);
				}
				// Holds each study key already handled, so the outer loop acts only on the first
				// row of each study and skips the rest.
				Hashtable done = new Hashtable();
				int frameNum = 1;

				DateTime now = DateTime.Now;
				mediaFolder = string.Concat(now.Ticks);
				foreach (DataGridViewRow row in rows)
				{
					string studyKey = row.Cells[StringResources.GetString(9073)].Value.ToString().Trim();

					if (!done.ContainsKey(studyKey))
					{
						done.Add(studyKey, "");
						string name = Regex.Replace(row.Cells[StringResources.GetString(8962)].Value.ToString().Trim(), StringResources.GetString(7902) + ExportFolder + StringResources.GetString(7925), "");
						string separator = StringResources.GetString(8993);
						now = DateTime.Now;
						mediaFolder = name + separator + now.Ticks;
					}
					else
					{
						continue;
					}

					DicomDirectory newdir = new DicomDirectory("");
					// frameNum keeps counting across studies, so this snapshot is what shows
					// whether this study copied anything.
					int studyFrameNum = frameNum;
					newdir.SourceApplicationEntityTitle = StringResources.GetString(7792);
					newdir.FileSetId = StringResources.GetString(9100);

					foreach (DataGridViewRow surow in rows)
					{
						SetLastRunTime(DateTime.Now);
						// Rows whose second cell has a value, or whose study key differs, add
						// nothing and do not cause a folder to be created.
						if (surow.Cells[1].Value != null)
						{
							continue;
						}
						if (!surow.Cells[StringResources.GetString(9073)].Value.ToString().Trim().Equals(studyKey))
						{
							continue;
						}
						if (!Directory.Exists(GetDataFolder() + StringResources.GetString(8996) + mediaFolder))
						{
							Directory.CreateDirectory(GetDataFolder() + StringResources.GetString(8996) + mediaFolder);
						}
						foreach (string sourceDir in Directory.GetDirectories(GetDataFolder() + StringResources.GetString(9009) + surow.Tag, StringResources.GetString(3957), SearchOption.TopDirectoryOnly))
						{
							string target = string.Concat(new string[] { GetDataFolder(), StringResources.GetString(8996), mediaFolder, StringResources.GetString(8844), PadFileName(frameNum.ToString(), StringResources.GetString(9030)) });
							if (!CopyDirectory(string.Concat(new object[] { GetDataFolder(), StringResources.GetString(9009), surow.Tag, StringResources.GetString(8844), Path.GetFileName(sourceDir) }), target, false))
								return;
							string relativePath = "";
							foreach (string f in Directory.GetFiles(target, StringResources.GetString(3957), SearchOption.AllDirectories))
							{
								relativePath = Regex.Split(f, Regex.Escape(mediaFolder), RegexOptions.IgnoreCase)[1].Substring(1);
								newdir.AddFile(f, relativePath);
							}
							frameNum++;
						}
						// Every processed row of the study gets the shared folder name, even one
						// that had no source directories.
						surow.Cells[0].Value = mediaFolder;
					}

					// This is saved and queued only once at least one folder of this study has
					// been copied.
					if (frameNum > studyFrameNum)
					{
						newdir.Save(GetDataFolder() + StringResources.GetString(8996) + mediaFolder + StringResources.GetString(9035));
						bool copyFromFolder;
						if (folderCombo.SelectedIndex != -1 && !folderCombo.Text.Equals(StringResources.GetString(9054)))
							copyFromFolder = Directory.Exists(folderCombo.SelectedValue.ToString());
						else
							copyFromFolder = false;
						if (copyFromFolder)
						{
							if (!CopyDirectory(folderCombo.SelectedValue.ToString(), GetDataFolder() + StringResources.GetString(8996) + mediaFolder, false))
								return;
						}
						FieldSpec item = new FieldSpec(burnSize, GetDataFolder() + StringResources.GetString(8996) + mediaFolder, "", mediaFolder, true, false);
						files.Add(item);
					}
				}
				// Only FieldSpec entries that are not read-only count toward starting the
				// background task.
				if (files.Cast<FieldSpec>().Where(tmpworker => !tmpworker.IsReadOnly).Count() > 0)
				{
					RunBackgroundTask();
				}
			}
			catch (Exception ex)
			{
				AppendLog(ex.Message);
				foreach (DataGridViewRow row in rows)
				{
					try
					{
						row.Cells[1].Value = null;
						row.Selected = false;
					}
					catch (Exception rowEx)
					{
						AppendLog(rowEx.Message);
					}
				}
			}
		}
	}
}
