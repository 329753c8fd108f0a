/*
 * Hands work from a DICOM export form to two queues, archives study folders into
 * password-protected zips, and removes grid rows together with their folders. The queue methods
 * take the writable entries from the shared files collection, lock them, empty that collection and
 * pass them to a queue; a busy queue only logs a message. On the dashboard path with overwrite
 * checked, each entry is zipped before it is queued. The password comes from a DICOM file found
 * under the entry's folder and from the naming combo box.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using ClearCanvas.Dicom;
using Ionic.Zip;

namespace Interop
{
	public sealed partial class DicomExportForm : KryptonForm
	{
		/// <summary>
		/// Creates the export state machine, sets its state to -1 (not yet started) and runs it
		/// through the builder until its first await. Returns the builder's task, which completes
		/// when the machine does.
		/// </summary>
		[AsyncStateMachine(typeof(DicomExportForm.ExportFilesStateMachine))]
		[DebuggerStepThrough]
		private Task ExportFilesAsync()
		{
			DicomExportForm.ExportFilesStateMachine stateMachine = new DicomExportForm.ExportFilesStateMachine();
			stateMachine.Form = this;
			stateMachine.Builder = AsyncTaskMethodBuilder.Create();
			stateMachine.State = -1;
			AsyncTaskMethodBuilder builder = stateMachine.Builder;
			builder.Start<DicomExportForm.ExportFilesStateMachine>(ref stateMachine);
			return stateMachine.Builder.Task;
		}

		/// <summary>
		/// Starts the selected-export state machine the same way as ExportFilesAsync.
		/// </summary>
		[AsyncStateMachine(typeof(DicomExportForm.ExportSelectedStateMachine))]
		[DebuggerStepThrough]
		private Task ExportSelectedAsync()
		{
			DicomExportForm.ExportSelectedStateMachine stateMachine = new DicomExportForm.ExportSelectedStateMachine();
			stateMachine.Form = this;
			stateMachine.builder = AsyncTaskMethodBuilder.Create();
			stateMachine.state = -1;
			AsyncTaskMethodBuilder builder = stateMachine.builder;
			builder.Start<DicomExportForm.ExportSelectedStateMachine>(ref stateMachine);
			return stateMachine.builder.Task;
		}

		private void Refresh()
		{
			this.ReloadGrids();
		}

		private void QueueOnDashboard()
		{
			if (!this.fileQueue.IsBusy())
			{
				// Only entries that HandlerCache reports as writable are taken. Entries already
				// locked by an earlier call are skipped, so the same entry is not queued twice.
				List<FieldSpec> _selectedRows = Enumerable.ToList<FieldSpec>(Enumerable.Where<FieldSpec>(Enumerable.Cast<FieldSpec>(this.files), new Func<FieldSpec, bool>(HandlerCache.Instance.IsWritable)));
				_selectedRows.ForEach(new Action<FieldSpec>(this.MarkFileSelected));
				// Clearing files after the selection is copied means every entry, taken or
				// skipped, leaves the collection.
				this.files.Clear();
				if (!this.overwriteCheckBox.Checked)
				{
					this.fileQueue.AddFiles(Enumerable.ToArray<FieldSpec>(_selectedRows));
				}
				else
				{
					// Archiving runs on the caller's thread, one entry at a time, before any entry
					// reaches the queue.
					_selectedRows.ForEach(new Action<FieldSpec>(this.ZipMediaFolder));
					this.fileQueue.AddFiles(Enumerable.ToArray<FieldSpec>(_selectedRows));
				}
			}
			else
			{
				this.AppendLog(StringResources.GetString(19723));
			}
		}

		/// <summary>
		/// Locks the entry so later selections skip it, then posts a status update for its group.
		/// </summary>
		private void MarkFileSelected(FieldSpec entry)
		{
			entry.IsReadOnly = true;
			this.UpdateStatus(60, new string[]
			{
				entry.Group,
				StringResources.GetString(10129)
			});
		}

		/// <summary>
		/// Matches rows by comparing the first cell's text with entry.Group; rows with an empty
		/// first cell never match.
		/// </summary>
		private void ZipMediaFolder(FieldSpec entry)
		{
			int assetIndex = 0;
			foreach (DataGridViewRow rowAssets in this.destinationGrid.Rows)
			{
				bool matches;
				if (rowAssets.Cells[0].Value != null)
				{
					matches = rowAssets.Cells[0].Value.ToString() == entry.Group;
				}
				else
				{
					matches = false;
				}
				if (!matches)
				{
					continue;
				}
				// Searches every subfolder of entry.Label for files matching the resource pattern.
				string[] files = Directory.GetFiles(entry.Label, StringResources.GetString(3957), SearchOption.AllDirectories);
				DicomFile thumbDicomFile = new DicomFile();
				// Loads the first file whose name differs from the excluded name and that loads
				// without error, without its pixel data. Files that throw are skipped.
				foreach (string file in files)
				{
					try
					{
						if (Path.GetFileName(file) != StringResources.GetString(7792))
						{
							thumbDicomFile.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, file);
							break;
						}
					}
					catch
					{
					}
				}
				// assetIndex goes to 1 here and to 2 below, so only the first matching row builds
				// an archive.
				if (assetIndex == 0)
				{
					assetIndex = 1;
					string patientId = Regex.Replace(thumbDicomFile.DataSet[DicomTags.PatientId].GetString(0, ""), StringResources.GetString(6684), StringResources.GetString(6709)).Trim();
					string birthDate = thumbDicomFile.DataSet[DicomTags.PatientsBirthDate].ToString().Trim();
					this.AppendLog(string.Concat(StringResources.GetString(19826), birthDate));
					// A value of eight or more characters is reformatted as a short date when it
					// parses; shorter values stay as read.
					if (!(birthDate.Length < 8))
					{
						try
						{
							DateTime? parsedBirthDate = thumbDicomFile.DataSet[DicomTags.PatientsBirthDate].GetDateTime(0);
							DateTime birthDateValue = parsedBirthDate.Value;
							birthDate = birthDateValue.ToShortDateString();
						}
						catch
						{
						}
					}
					this.AppendLog(string.Concat(StringResources.GetString(9848), entry.Group, StringResources.GetString(9891)));
					using ZipFile zip = new ZipFile();
					string zipPassword = StringResources.GetString(9900);
					// Chooses the password by naming mode: 0 uses the birth date, 1 the patient
					// ID, 2 the text box and 3 a combined value. Any empty choice, or an index
					// outside 0–3, falls back to the default resource string.
					switch (this.namingComboBox.SelectedIndex)
					{
					case 2:
						zipPassword = (this.archiveNameTextBox.Text.Trim() != "") ? this.archiveNameTextBox.Text.Trim() : StringResources.GetString(9900);
						break;
					case 1:
						zipPassword = (patientId != "") ? patientId : StringResources.GetString(9900);
						break;
					case 0:
						zipPassword = (birthDate != "") ? birthDate : StringResources.GetString(9900);
						break;
					case 3:
					{
						string combined = "";
						try
						{
							// Takes the last four characters of the patient ID and appends the
							// birth date with the pattern removed. For example, ID "12345678"
							// gives "5678" plus that date. An ID shorter than four characters
							// makes Substring throw, so the default is used.
							combined = string.Concat(patientId.Substring(patientId.Length - 4, 4), Regex.Replace(birthDate, StringResources.GetString(9907), ""));
						}
						catch
						{
						}
						zipPassword = (combined != "") ? combined : StringResources.GetString(9900);
						break;
					}
					}
					zip.Password = zipPassword;
					zip.AddDirectory(string.Concat(this.GetBaseFolder(), StringResources.GetString(8996), entry.Group));
					zip.Save(string.Concat(this.GetBaseFolder(), StringResources.GetString(8996), entry.Group, StringResources.GetString(9891)));
					this.AppendLog(string.Concat(StringResources.GetString(9922), entry.Label, StringResources.GetString(9951), zipPassword));
					// Blocks for two seconds after each archive is written.
					Thread.Sleep(2000);
				}
				assetIndex++;
			}
		}

		private void QueueOnBurnerPanel()
		{
			// Same flow as QueueOnDashboard, but it locks entries through HandlerCache, posts no
			// status and makes no archive.
			if (!this.pendingQueue.IsBusy())
			{
				List<FieldSpec> _selectedRows = Enumerable.ToList<FieldSpec>(Enumerable.Where<FieldSpec>(Enumerable.Cast<FieldSpec>(this.files), new Func<FieldSpec, bool>(HandlerCache.Instance.IsWritable)));
				_selectedRows.ForEach(new Action<FieldSpec>(HandlerCache.Instance.SetReadOnly));
				this.files.Clear();
				this.pendingQueue.AddFiles(Enumerable.ToArray<FieldSpec>(_selectedRows));
			}
			else
			{
				this.AppendLog(StringResources.GetString(19723));
			}
		}

		private void MoveDroppedRow(DataGridViewRow row)
		{
			row.Cells[StringResources.GetString(14819)].Value = true;
			// A null target folder, or one whose text is null, becomes an empty path before the
			// row's files are copied.
			this.CopyRowFiles(row, (this.GetTargetFolder() == null || this.GetTargetFolder().ToString() == null) ? "" : this.GetTargetFolder().ToString(), true);
		}

		private void MoveRowByButton(DataGridViewRow row)
		{
			row.Cells[StringResources.GetString(14819)].Value = true;
			this.CopyRowFiles(row, (this.GetTargetFolder() == null || this.GetTargetFolder().ToString() == null) ? "" : this.GetTargetFolder().ToString(), true);
		}

		private void SetViewerEnabled(WebBrowser e)
		{
			e.Enabled = !this.toggleCheckBox.Checked;
		}

		private void DeletePreviewRow(DataGridViewRow e)
		{
			try
			{
				// Failures while deleting the folder are ignored, so the row is removed even when
				// its folder is missing or locked.
				Directory.Delete(string.Concat(this.GetBaseFolder(), StringResources.GetString(8844), e.Tag), true);
			}
			catch
			{
			}
			this.previewGrid.Rows.Remove(e);
		}

		private void DeleteDestinationRow(DataGridViewRow e)
		{
			try
			{
				Directory.Delete(string.Concat(this.GetBaseFolder(), StringResources.GetString(9009), e.Tag), true);
			}
			catch
			{
			}
			this.destinationGrid.Rows.Remove(e);
		}
	}
}
