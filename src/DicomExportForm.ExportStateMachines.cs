/*
 * Exports pages for every required, writable field group, then can run the selected-mode step on
 * the window's thread. For each group, the first state machine loads the header of the first
 * readable DICOM file in that group's folder. It then builds each visible page slot in one of two
 * ways: by rendering the slot's template into a new WebBrowser, or by refreshing an existing
 * browser whose title matches the study. State 0 means it is suspended on a page refresh, -1 means
 * running and -2 means finished. The second machine awaits Form.ExportFilesAsync and then invokes
 * RunSelectedMode.
 */
using ClearCanvas.Dicom;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Interop
{
	public sealed partial class DicomExportForm : ComponentFactory.Krypton.Toolkit.KryptonForm
	{
		private sealed partial class ExportState
		{
			public DicomExportForm Owner;

			public bool IsPending;
		}

		private sealed partial class ExportFilesStateMachine : IAsyncStateMachine
		{
			void IAsyncStateMachine.MoveNext()
			{
				// A state of 0 means MoveNext is resuming after an awaited refresh; any other
				// value starts a new run.
				int num = this.State;
				TaskAwaiter taskAwaiter;
				try
				{
					if (num != 0)
					{
						// The list is built only on a fresh start. On resume the same enumerator
						// must continue, or the walk would begin again from the first group.
						Files = Form.files.Cast<FieldSpec>().Where((FieldSpec p) => p.IsRequired && !p.IsReadOnly).ToList();
						FileEnumerator = Files.GetEnumerator();
					}
					try
					{
						// When resuming, both MoveNext and the per-file setup are skipped, so
						// control re-enters the page loop at the suspended page.
						bool resuming = num == 0;
						while (resuming || FileEnumerator.MoveNext())
						{
							if (!resuming)
							{
								CurrentFile = FileEnumerator.Current;
								CurrentPath = Path.Combine(DicomExportForm.GetDataFolder(), StringResources.GetString(8996), CurrentFile.Group);
								Form.Dispatch(60, new string[] { CurrentFile.Group, StringResources.GetString(38029) });
							}
							try
							{
								if (!resuming)
								{
									PageState = new LoadState();
									PageState.Form = Form;
									DicomExportForm.SetLastRunTime(DateTime.Now);
									Counter = 0;
									CurrentDicom = new DicomFile();
									// GetFiles throws if the group folder is missing. The catch
									// below logs it and the loop moves on to the next group.
									Paths = Directory.GetFiles(CurrentPath, StringResources.GetString(3957), SearchOption.AllDirectories);
									// Files that fail to parse are ignored, and the loop stops at
									// the first success, so Counter ends at 0 or 1.
									for (Index = 0; Index < Paths.Length; Index++)
									{
										FilePath = Paths[Index];
										if (string.Equals(Path.GetFileName(FilePath), StringResources.GetString(7792), StringComparison.OrdinalIgnoreCase))
										{
											continue;
										}
										try
										{
											// Only the header is needed to fill templates and
											// build titles, so pixel data is not kept.
											CurrentDicom.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, FilePath);
											Counter++;
											break;
										}
										catch
										{
										}
									}
									Paths = null;
									// With no readable file, the group is skipped and none of its
									// pages are built.
									if (Counter < 1)
									{
										continue;
									}
									PageState.PageTitle = "";
									PageNumber = 1;
								}
								// Page numbers are 1-based and slot indexes 0-based. With 3 slots,
								// pages 1, 2 and 3 use slots 0, 1 and 2.
								while (resuming || PageNumber <= Form.pageSlots.Count())
								{
									if (resuming)
									{
										taskAwaiter = Awaiter;
										Awaiter = default(TaskAwaiter);
										// State is set to -1 before GetResult. A failed refresh
										// then lands in the per-file catch, and the page counter
										// still advances past the refreshed page.
										num = (this.State = -1);
										resuming = false;
										taskAwaiter.GetResult();
										TitleContext = null;
										AsyncContext = null;
									}
									else
									{
										AsyncContext = new AsyncLoadContext();
										AsyncContext.State = PageState;
										AsyncContext.Settings = Form.pageSlots[PageNumber - 1];
										AsyncContext.Settings.OutputFolder = CurrentPath;
										if (AsyncContext.Settings.Visible)
										{
											if (Form.toggleCheckBox.Checked)
											{
												WebBrowser webBrowser = new WebBrowser();
												webBrowser.ScrollBarsEnabled = false;
												webBrowser.Padding = System.Windows.Forms.Padding.Empty;
												webBrowser.Tag = AsyncContext.Settings;
												webBrowser.Size = new Size(100, 100);
												Browser = webBrowser;
												Browser.Padding = new System.Windows.Forms.Padding(0);
												Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(AsyncContext.OnDocumentCompletedAsync);
												// Setting DocumentText only starts loading. The page
												// is finished in OnDocumentCompletedAsync, and this
												// loop does not wait for it.
												Browser.DocumentText = Form.BuildPageHtml(Path.GetDirectoryName(AsyncContext.Settings.TemplatePath), File.ReadAllText(AsyncContext.Settings.TemplatePath, Form.encoding), CurrentDicom);
												Form.AppendLog(StringResources.GetString(38064) + AsyncContext.Settings.TemplatePath);
												Browser = null;
											}
											else
											{
												TitleContext = new TitleCheckContext();
												TitleContext.Context = AsyncContext;
												// The title is the trimmed patient ID joined to the
												// trimmed study UID. For example, "P12" and "1.2"
												// give "P121.2".
												TitleContext.ExpectedTitle = CurrentDicom.DataSet[DicomTags.PatientId].ToString().Trim() + CurrentDicom.DataSet[DicomTags.StudyInstanceUid].ToString().Trim();
												// SingleOrDefault throws if two browsers match,
												// which ends this group's pages through the catch
												// below.
												TitleContext.Browser = Form.browserPanel.Controls.OfType<WebBrowser>().Where(new Func<WebBrowser, bool>(TitleContext.IsBrowserTitleMatch)).SingleOrDefault();
												if (TitleContext.Browser != null)
												{
													Form.Invoke(new MethodInvoker(TitleContext.ApplyTitle));
													TitleContext.Context.Settings.PageHtml = TitleContext.Context.State.PageTitle;
													Form.AppendLog(StringResources.GetString(14166));
													// RefreshPage runs on the thread pool. If it has not
													// finished, state 0 and the awaiter are saved and
													// MoveNext returns; the builder calls it again on
													// completion.
													taskAwaiter = Task.Run(new Action(TitleContext.Context.RefreshPage)).GetAwaiter();
													if (!taskAwaiter.IsCompleted)
													{
														num = (this.State = 0);
														this.Awaiter = taskAwaiter;
														ExportFilesStateMachine stateMachine = this;
														Builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref stateMachine);
														return;
													}
													taskAwaiter.GetResult();
												}
												TitleContext = null;
											}
											AsyncContext = null;
										}
									}
									PageNumber++;
								}
								PageState = null;
								CurrentDicom = null;
							}
							catch (Exception ex)
							{
								// Only the most recent failure is kept in Error, and export goes
								// on with the next group.
								this.Error = ex;
								Form.AppendLog(this.Error.Message);
							}
							CurrentPath = null;
							CurrentFile = default(FieldSpec);
						}
					}
					finally
					{
						// On suspension num is 0, so the enumerator is not disposed and stays
						// usable when MoveNext is called again.
						if (num < 0)
						{
							FileEnumerator.Dispose();
						}
					}
					FileEnumerator = default(List<FieldSpec>.Enumerator);
				}
				catch (Exception ex2)
				{
					// Failures outside the per-file catch complete the task as faulted.
					State = -2;
					Builder.SetException(ex2);
					return;
				}
				State = -2;
				Builder.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
			}
		}

		private sealed class ExportSelectedStateMachine : IAsyncStateMachine
		{
			public int state;
			public AsyncTaskMethodBuilder builder;
			public DicomExportForm Form;
			private TaskAwaiter awaiter;

			/// <summary>
			/// Builds the pages as ExportFilesAsync does, then runs the device step on the window's
			/// thread; state 0 resumes once the pages are built.
			/// </summary>
			void IAsyncStateMachine.MoveNext()
			{
				int num = this.state;
				try
				{
					TaskAwaiter taskAwaiter;
					if (num != 0)
					{
						taskAwaiter = Form.ExportFilesAsync().GetAwaiter();
						if (!taskAwaiter.IsCompleted)
						{
							// The machine suspends in state 0 until the export task completes.
							num = (this.state = 0);
							this.awaiter = taskAwaiter;
							ExportSelectedStateMachine stateMachine = this;
							builder.AwaitUnsafeOnCompleted(ref taskAwaiter, ref stateMachine);
							return;
						}
					}
					else
					{
						taskAwaiter = this.awaiter;
						this.awaiter = default(TaskAwaiter);
						num = (this.state = -1);
					}
					// GetResult rethrows any export failure, so in that case RunSelectedMode is
					// not run.
					taskAwaiter.GetResult();
					// Invoke blocks until RunSelectedMode finishes on the window's thread, and an
					// exception it throws faults this task.
					Form.Invoke(new MethodInvoker(Form.RunSelectedMode));
				}
				catch (Exception ex)
				{
					state = -2;
					builder.SetException(ex);
					return;
				}
				state = -2;
				builder.SetResult();
			}

			[DebuggerHidden]
			void IAsyncStateMachine.SetStateMachine(IAsyncStateMachine stateMachine)
			{
			}
		}
	}
}
