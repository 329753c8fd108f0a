/*
 * Nested helper classes for the export form. PdfPrintJob prints a PDF: it counts the pages first,
 * configures a PrintDocument from DisplayOptions, then draws one page per PrintPage event as a 300
 * dpi image until the count is reached, logging when it starts and finishes. ServiceFilter,
 * PageBrowserContext and BrowserLoadContext hold values that their handler methods read later: a
 * service name to match, or a browser and form for saving widths and tracking the active browser.
 * HandlerCache exposes one static Instance with small predicates and actions over fields, grid
 * rows, drives and folders, plus static delegate fields of matching types.
 */
using System;
using System.Drawing.Printing;
using System.IO;
using System.ServiceProcess;
using System.Text;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ClearCanvas.Dicom.Network;
using ComponentFactory.Krypton.Toolkit;
using iText.Html2pdf;
using iText.Kernel.Pdf;

namespace Interop
{
	public sealed partial class DicomExportForm : KryptonForm
	{
		private sealed class PdfPrintJob
		{
			/// <summary>
			/// The constructor does the whole job and ends by calling Print, so creating a
			/// PdfPrintJob starts printing; the handler's page counter and the loaded page count
			/// must be set before that call.
			/// </summary>
			public PdfPrintJob(
				DicomExportForm.DisplayOptions options,
				string filePath,
				DicomExportForm.MessageHandler log)
			{
				DicomExportForm.PdfPrintJob.PrintJobState state = new DicomExportForm.PdfPrintJob.PrintJobState();
				state.FilePath = filePath;
				state.Log = log;
				DicomExportForm.PdfPrintJob.PrintPageHandler handler = new DicomExportForm.PdfPrintJob.PrintPageHandler();
				handler.State = state;
				handler.State.Log(string.Concat(StringResources.GetString(37946), options.PrinterName));
				handler.PageIndex = 0;
				// The page count is read up front so OnPrintPage knows when to stop; the finally
				// closes the reader even if reading the document throws.
				PdfReader pdfReader = new PdfReader(state.FilePath);
				try
				{
					handler.PageCount = new PdfDocument(pdfReader).GetNumberOfPages();
				}
				finally
				{
					pdfReader.Close();
				}
				handler.Document = new PrintDocument();
				handler.Document.PrinterSettings.PrinterName = options.PrinterName;
				// A value of -1 keeps the printer's default paper size; any other value is used as
				// an index into the printer's PaperSizes.
				if (options.Width != -1)
				{
					handler.Document.DefaultPageSettings.PaperSize = handler.Document.PrinterSettings.PaperSizes[options.Width];
				}
				// A custom paper size is built when either dimension differs from PaperWidth or
				// PaperHeight.
				if (handler.Document.DefaultPageSettings.PaperSize.Width != options.PaperWidth || !(handler.Document.DefaultPageSettings.PaperSize.Height == options.PaperHeight))
				{
					// The casts to int truncate, so a PaperWidth of 850.7 becomes 850. System.Drawing
					// paper sizes are in hundredths of an inch.
					PaperSize paperSize = new PaperSize(StringResources.GetString(37973), (int)options.PaperWidth, (int)options.PaperHeight);
					// A RawKind of 0 corresponds to PaperKind.Custom, so the printer treats the
					// size as user-defined rather than a named one.
					paperSize.RawKind = 0;
					handler.Document.DefaultPageSettings.PaperSize = paperSize;
				}
				// As with paper size, -1 keeps the default paper source; otherwise the value
				// indexes PaperSources.
				if (options.Height != -1)
				{
					handler.Document.DefaultPageSettings.PaperSource = handler.Document.PrinterSettings.PaperSources[options.Height];
				}
				// Any nonzero X selects landscape; 0 selects portrait.
				handler.Document.DefaultPageSettings.Landscape = (options.X == 0 ? 0 : 1) != 0;
				// Y of 0 leaves the printer's colour default untouched, 1 requests colour, and any
				// other value requests monochrome.
				if (options.Y != 0)
				{
					handler.Document.DefaultPageSettings.Color = (options.Y == 1 ? 1 : 0) != 0;
				}
				// Both handlers are attached before Print so the first page and the end of the job
				// reach the handler.
				handler.Document.PrintPage += new PrintPageEventHandler(handler.OnPrintPage);
				handler.Document.EndPrint += new PrintEventHandler(handler.OnPrintFinished);
				handler.Document.Print();
			}

			private sealed class PrintJobState
			{
				public PrintJobState()
				{
				}

				public string FilePath;

				public DicomExportForm.MessageHandler Log;
			}

			private sealed class PrintPageHandler
			{
				public PrintPageHandler()
				{
				}

				/// <summary>
				/// The file is reopened for every page, and page PageIndex is rendered at 300 dpi
				/// and stretched into the margin rectangle. The counter then advances so the next
				/// event renders the next page.
				/// </summary>
				internal void OnPrintPage(object sender, PrintPageEventArgs e)
				{
					using FileStream fileStream = File.Open(this.State.FilePath, FileMode.Open);
					using global::System.Drawing.Image img = PDFtoImage.Conversion.ToImage(fileStream, null, this.PageIndex, 300, null, null, false, false);
					e.Graphics.DrawImage(img, e.MarginBounds);
					this.PageIndex = this.PageIndex + 1;
					img.Dispose();
					fileStream.Close();
					// With PageCount 3, the calls leave PageIndex at 1, 2 and 3; the first two set
					// HasMorePages, and the third ends the job.
					if (this.PageCount > this.PageIndex)
					{
						e.HasMorePages = true;
						return;
					}
					e.HasMorePages = false;
				}

				/// <summary>
				/// Logs completion with the printer name, then disposes the PrintDocument; any
				/// exception from Dispose is swallowed so the end event cannot fail.
				/// </summary>
				internal void OnPrintFinished(object sender, PrintEventArgs e)
				{
					this.State.Log(string.Concat(StringResources.GetString(38330), this.Document.PrinterSettings.PrinterName));
					try
					{
						this.Document.Dispose();
					}
					catch
					{
					}
				}

				/// <summary>
				/// Zero-based index of the next page to render; it starts at 0 in the constructor.
				/// </summary>
				public int PageIndex;

				public int PageCount;

				public PrintDocument Document;

				public DicomExportForm.PdfPrintJob.PrintJobState State;
			}
		}

		/// <summary>
		/// Holds a service name so Matches can be passed as a predicate over ServiceController
		/// entries; the match is an exact, case-sensitive string comparison.
		/// </summary>
		private sealed class ServiceFilter
		{
			public ServiceFilter()
			{
			}

			internal bool Matches(ServiceController service)
			{
				return service.ServiceName == this.ServiceName;
			}

			public string ServiceName;
		}

		private sealed class PageBrowserContext
		{
			public PageBrowserContext()
			{
			}

			/// <summary>
			/// Writes into the ini file at the form's folderPath. The key is the sender's Name plus
			/// a fixed suffix, but the stored width comes from the Browser field, not from the
			/// sender.
			/// </summary>
			internal void SaveBrowserWidth(object sender, EventArgs e)
			{
				string path = this.Form.folderPath;
				string section = StringResources.GetString(7172);
				string key = string.Concat(((WebBrowser)sender).Name, StringResources.GetString(7746));
				int width = this.Browser.Width;
				IniFile.WriteIniValue(path, section, key, width.ToString());
			}

			public WebBrowser Browser;

			public DicomExportForm Form;
		}

		/// <summary>
		/// Instance is created once in the static constructor; the methods are one-line predicates
		/// and actions whose signatures match the static delegate fields below.
		/// </summary>
		[Serializable]
		private sealed class HandlerCache
		{
			static HandlerCache()
			{
				Instance = new DicomExportForm.HandlerCache();
			}

			public HandlerCache()
			{
			}

			internal void HideBrowser(WebBrowser browser)
			{
				browser.Visible = false;
			}

			internal void HideSplitter(Splitter splitter)
			{
				splitter.Visible = false;
			}

			internal bool IsVisible(DicomExportForm.DisplayOptions options)
			{
				return options.Visible;
			}

			/// <summary>
			/// Deletes the folder and everything under it when its creation time is more than 30
			/// days before now, so a folder created 31 days ago is removed and one created 29 days
			/// ago is kept. Any failure, such as a file in use, is ignored.
			/// </summary>
			internal void DeleteStaleFolder(DirectoryInfo folder)
			{
				try
				{
					if (DateTime.Now - folder.CreationTime > TimeSpan.FromDays(30d))
					{
						folder.Delete(true);
					}
				}
				catch
				{
				}
			}

			/// <summary>
			/// Applies the same 30-day recursive deletion rule, with errors likewise ignored.
			/// </summary>
			internal void DeleteStaleOutputFolder(DirectoryInfo folder)
			{
				try
				{
					if (DateTime.Now - folder.CreationTime > TimeSpan.FromDays(30d))
					{
						folder.Delete(true);
					}
				}
				catch
				{
				}
			}

			internal long GetFileSize(FileInfo file)
			{
				return file.Length;
			}

			internal void OnLicenseClick(object sender, EventArgs e)
			{
				// Shows the license activation form modally; the result is not used further.
				DialogResult dialogResult = new LicenseActivationForm().ShowDialog();
			}

			internal bool IsWritable(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal bool IsWritable4(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal bool IsWritable5(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal void SetReadOnly(FieldSpec field)
			{
				field.IsReadOnly = true;
			}

			internal bool IsWritable6(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal bool IsWritable7(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal bool IsPreviewable(FieldSpec field)
			{
				return !field.IsReadOnly;
			}

			internal bool IsWritableKey(FieldSpec field)
			{
				// True only for a field that is not read-only and whose Key exactly equals the
				// resource string.
				return !field.IsReadOnly && (field.Key == StringResources.GetString(6854));
			}

			internal bool IsWritableKey2(FieldSpec field)
			{
				return !field.IsReadOnly && (field.Key == StringResources.GetString(6854));
			}

			internal bool IsWritableKey3(FieldSpec field)
			{
				return !field.IsReadOnly && (field.Key == StringResources.GetString(6854));
			}

			internal bool IsWritableKey4(FieldSpec field)
			{
				return !field.IsReadOnly && (field.Key == StringResources.GetString(6854));
			}

			internal object GetCellValue(DataGridViewCell cell)
			{
				return cell.Value;
			}

			/// <summary>
			/// Acts only on rows whose first cell has a value: it clears that cell and writes a
			/// fixed resource text into a second, named column. Rows with an empty first cell are
			/// left unchanged.
			/// </summary>
			internal void ClearRow(DataGridViewRow row)
			{
				if (row.Cells[0].Value != null)
				{
					row.Cells[0].Value = null;
					row.Cells[StringResources.GetString(37986)].Value = StringResources.GetString(38007);
				}
			}

			internal string GetEncodingName(EncodingInfo encoding)
			{
				return encoding.DisplayName;
			}

			/// <summary>
			/// A row counts as empty when the cell in the named column holds null.
			/// </summary>
			internal bool IsRowEmpty(DataGridViewRow row)
			{
				return row.Cells[StringResources.GetString(14819)].Value == null;
			}

			internal bool IsRowEmpty2(DataGridViewRow row)
			{
				return row.Cells[StringResources.GetString(14819)].Value == null;
			}

			internal bool IsRemovable(DriveInfo drive)
			{
				return drive.DriveType == DriveType.Removable;
			}

			internal bool IsVisible2(DicomExportForm.DisplayOptions options)
			{
				return options.Visible;
			}

			internal void DoNothing()
			{
			}

			public static readonly DicomExportForm.HandlerCache Instance;

			public static Action<WebBrowser> BrowserAction;

			public static Action<Splitter> SplitterAction;

			public static Func<DicomExportForm.DisplayOptions, bool> VisibleFilter;

			public static Action<DirectoryInfo> FolderCleanup;

			public static Action<DirectoryInfo> OutputFolderCleanup;

			public static Func<FileInfo, long> FileSizeSelector;

			public static EventHandler LicenseClickHandler;

			public static Func<FieldSpec, bool> WritableFilter;

			public static Func<FieldSpec, bool> WritableFilter2;

			public static Func<FieldSpec, bool> WritableFilter3;

			public static Func<FieldSpec, bool> WritableFilter4;

			public static Func<FieldSpec, bool> WritableFilter5;

			public static Action<FieldSpec> ReadOnlyAction;

			public static Func<FieldSpec, bool> WritableFilter6;

			public static Action<FieldSpec> ReadOnlyAction2;

			public static Func<FieldSpec, bool> WritableFilter7;

			public static Action<FieldSpec> ReadOnlyAction3;

			public static Func<FieldSpec, bool> PreviewFilter;

			public static Func<FieldSpec, bool> KeyFilter;

			public static Func<FieldSpec, bool> KeyFilter2;

			public static Func<FieldSpec, bool> KeyFilter3;

			public static Func<FieldSpec, bool> KeyFilter4;

			public static Func<DataGridViewCell, object> cellValueSelector;

			public static Action<DataGridViewRow> RowAction;

			public static Func<EncodingInfo, string> NameSelector;

			public static Func<DataGridViewRow, bool> EmptyRowFilter;

			public static Func<DataGridViewRow, bool> EmptyRowFilter2;

			public static Func<DriveInfo, bool> RemovableDriveFilter;

			public static Func<DicomExportForm.DisplayOptions, bool> VisibleFilter2;
		}

		private sealed class BrowserLoadContext
		{
			public BrowserLoadContext()
			{
			}

			/// <summary>
			/// Records the browser this context was created for as the form's active browser
			/// whenever the subscribed HTML event fires.
			/// </summary>
			internal void OnBrowserActivated(object sender, HtmlElementEventArgs e)
			{
				this.Form.activeBrowser = this.Browser;
			}

			public WebBrowser Browser;

			public DicomExportForm Form;
		}

		private sealed partial class BrowserLoadHandlers
		{
			/// <summary>
			/// Pairs display settings with a BrowserLoadContext for browser-loading handlers.
			/// </summary>
			public BrowserLoadHandlers()
			{
			}

			public DicomExportForm.DisplayOptions Settings;

			public DicomExportForm.BrowserLoadContext State;
		}
	}
}
