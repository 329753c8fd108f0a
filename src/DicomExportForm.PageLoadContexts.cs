/*
 * Small holder classes carry the state that the export form's event handlers and callbacks share
 * while it loads study pages into WebBrowser controls, resolves tag placeholders and moves grid
 * rows. When a page finishes loading, a handler reads the DisplayOptions kept in the browser's
 * Tag, styles the body when those options are locked, runs a page script and stores an element's
 * text as the page title. An options refresh then runs on a worker task. Browser handlers record
 * the last clicked browser on the form and save browser widths to an INI file.
 */
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        private sealed partial class BrowserLoadHandlers
        {
            /// <summary>
            /// With locked settings the body style is built by placing the opacity value between
            /// two resource strings. Clicks on the loaded document are passed to
            /// State.OnBrowserActivated.
            /// </summary>
            internal void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                if (Settings.Locked)
                    State.Browser.Document.Body.Style = StringResources.GetString(14150) + Settings.Opacity + StringResources.GetString(14161);
                State.Browser.Document.Click += new HtmlElementEventHandler(State.OnBrowserActivated);
            }
        }

        /// <summary>
        /// Binds one WebBrowser to its parent handlers, so event callbacks reach both the browser
        /// and the shared form state without extra arguments.
        /// </summary>
        private sealed class BrowserClosure
        {
            public WebBrowser Browser;
            public BrowserLoadHandlers Parent;

            /// <summary>
            /// The key is the sender's control name followed by a resource suffix, so each named
            /// browser keeps its own width entry in the section of the form's INI file.
            /// </summary>
            internal void SaveBrowserWidth(object sender, EventArgs e)
            {
                string path = Parent.State.Form.folderPath;
                string section = StringResources.GetString(7172);
                string key = ((WebBrowser)sender).Name + StringResources.GetString(7746);
                int value = Browser.Width;
                IniFile.WriteIniValue(path, section, key, value.ToString());
            }

            internal void OnBrowserDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                if (Parent.Settings.Locked)
                    Browser.Document.Body.Style = StringResources.GetString(14150) + Parent.Settings.Opacity + StringResources.GetString(14161);
                // Each load brings a new Document object, so the click handler is attached again
                // on every load. A click then makes Browser the form's active browser.
                Browser.Document.Click += new HtmlElementEventHandler(OnHtmlElementClick);
            }

            internal void OnHtmlElementClick(object sender, HtmlElementEventArgs e)
            {
                Parent.State.Form.activeBrowser = Browser;
            }
        }

        private sealed class TagReplaceContext
        {
            public DicomExportForm Form;
            public DicomFile File;

            /// <summary>
            /// Serves as a regex match evaluator: group 1 holds the placeholder text, which is
            /// trimmed and resolved against File. Form and File must be set before the replace
            /// runs.
            /// </summary>
            internal string ReplaceMatch(Match match)
            {
                return Form.ResolveTagValue(match.Groups[1].Value.Trim(), File);
            }
        }

        private sealed class TagNameFilter
        {
            public string TagName;

            /// <summary>
            /// The comparison is ordinal and ignores case, so a TagName of "patientname" matches an
            /// attribute whose tag name is "PatientName".
            /// </summary>
            internal bool MatchesTagName(DicomAttribute attribute) => attribute.Tag.Name.Equals(TagName, StringComparison.OrdinalIgnoreCase);
        }

        private sealed class RowFilterContext
        {
            public DicomExportForm Form;
            public string Keyword;
            public bool Found;

            internal void CheckRow(DataGridViewRow row)
            {
                // The checkbox cell is set before the copy is tried, so the row stays ticked even
                // when CopyRowFiles returns false.
                row.Cells[StringResources.GetString(14819)].Value = true;
                // Found only ever goes from false to true, so one matching row among many is
                // enough. The moved row is selected, as a manual move does, since the per-study
                // burn that follows in auto mode takes the selected rows.
                if (Form.CopyRowFiles(row, Keyword, true))
                    Found = true;
            }
        }

        private sealed class LoadState
        {
            /// <summary>
            /// Written on the UI thread once a page loads, then copied into the display options as
            /// PageHtml.
            /// </summary>
            public string PageTitle;
            public DicomExportForm Form;
        }

        private sealed class AsyncLoadContext
        {
            public DisplayOptions Settings;
            public LoadState State;
            public Action RefreshAction;

            internal void RefreshPage() => State.Form.ApplyDisplayOptions(Settings);

            /// <summary>
            /// The browser work runs on the UI thread through Invoke and finishes before PageHtml
            /// is set, because ApplyBrowserState replaces Settings and fills PageTitle. As async
            /// void, this handler cannot be awaited by its caller. The refresh delegate is created
            /// on first use, cached in RefreshAction and run on a thread-pool task.
            /// </summary>
            internal async void OnDocumentCompletedAsync(object sender, WebBrowserDocumentCompletedEventArgs e)
            {
                BrowserInvokeContext browserContext = new BrowserInvokeContext();
                browserContext.Owner = this;
                browserContext.Sender = sender;
                State.Form.Invoke(new MethodInvoker(browserContext.ApplyBrowserState));
                Settings.PageHtml = State.PageTitle;
                State.Form.AppendLog(StringResources.GetString(14166));
                await Task.Run(RefreshAction ?? (RefreshAction = new Action(RefreshPageCallback)));
            }

            internal void RefreshPageCallback() => State.Form.ApplyDisplayOptions(Settings);
        }

        private sealed class TitleCheckContext
        {
            public string ExpectedTitle;
            public WebBrowser Browser;
            public AsyncLoadContext Context;

            /// <summary>
            /// A browser matches only when its Tag holds DisplayOptions whose StudyKey equals
            /// ExpectedTitle. A null Tag fails the check rather than being cast.
            /// </summary>
            internal bool IsBrowserTitleMatch(WebBrowser browser) => browser.Tag != null && ((DisplayOptions)browser.Tag).StudyKey.Equals(ExpectedTitle);

            /// <summary>
            /// Does the same work as ApplyBrowserState, but for a browser chosen beforehand, and it
            /// uses the Settings already held by Context instead of reading them from the Tag.
            /// </summary>
            internal void ApplyTitle()
            {
                if (Context.Settings.Locked)
                    Browser.Document.Body.Style = StringResources.GetString(14150) + Context.Settings.Opacity + StringResources.GetString(38026);
                Browser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
                Context.State.PageTitle = Browser.Document.GetElementsByTagName(StringResources.GetString(13949))[0].InnerText;
            }
        }

        private sealed class BrowserInvokeContext
        {
            public object Sender;
            public AsyncLoadContext Owner;

            internal void ApplyBrowserState()
            {
                WebBrowser browser = (WebBrowser)Sender;
                // Replacing Owner.Settings here makes the later PageHtml write land on this
                // browser's own options.
                Owner.Settings = (DisplayOptions)browser.Tag;
                if (Owner.Settings.Locked)
                    browser.Document.Body.Style = StringResources.GetString(14150) + Owner.Settings.Opacity + StringResources.GetString(38026);
                browser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
                Owner.State.PageTitle = browser.Document.GetElementsByTagName(StringResources.GetString(13949))[0].InnerText;
            }
        }

        private sealed partial class ExportFilesStateMachine : IAsyncStateMachine
        {
            /// <summary>
            /// The private fields keep the file enumerator, current file, page counters and awaiter
            /// alive across each await. Builder completes the task that is returned.
            /// </summary>
            public int State;
            public AsyncTaskMethodBuilder Builder;
            public DicomExportForm Form;
            private List<FieldSpec> Files;
            private List<FieldSpec>.Enumerator FileEnumerator;
            private FieldSpec CurrentFile;
            private string CurrentPath;
            private LoadState PageState;
            private int Counter;
            private DicomFile CurrentDicom;
            private string[] Paths;
            private int Index;
            private string FilePath;
            private int PageNumber;
            private AsyncLoadContext AsyncContext;
            private TitleCheckContext TitleContext;
            private WebBrowser Browser;
            private Exception Error;
            private TaskAwaiter Awaiter;
        }
    }
}
