/*
 * Manages up to three side-by-side preview browsers next to a log text box, and fills them with
 * HTML built from a template file and one DICOM header. LayoutBrowsers adds or removes a
 * WebBrowser and Splitter pair for each page slot, depending on whether the slot is visible, and
 * gives the log box the leftover width. When it creates a browser, it reloads the folder of the
 * selected destination row. LoadDicomFolder reads the first loadable file in that folder and sets
 * each browser's study key. It then assigns each browser's DocumentText from BuildPageHtml, which
 * runs two regex replacements over the template. Both LayoutBrowsers and LoadDicomFolder end with
 * CheckCanWrite.
 */
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        /// <summary>
        /// Slot i, from 1 to 3, is tracked by the control keys "view"+i and "split"+i, so presence
        /// checks and removal go by name; pageSlots is read at index i-1 and so needs at least
        /// three entries.
        /// </summary>
        private void LayoutBrowsers()
        {
            // With an empty selector combo, every browser and splitter is disposed and the log box
            // fills the whole panel.
            if (!(selectorCombo.Items.Count > 0))
            {
                browserPanel.Controls.OfType<WebBrowser>().ToList().ForEach(w => w.Dispose());
                browserPanel.Controls.OfType<Splitter>().ToList().ForEach(s => s.Dispose());
                logTextBox.Dock = DockStyle.Fill;
                logTextBox.Width = browserPanel.Width;
            }
            else
            {
                // The number of visible slots decides whether a lone slot gets widened and whether
                // the log box shares the panel width.
                var all = pageSlots.Where(x => x.Visible).Count();
                // Only browsers created in this call add to used; browsers that already exist and
                // are shown again are not counted.
                int used = 0;
                bool restore = false;
                for (int i = 1; i <= 3; i++)
                {
                    var local = pageSlots[i - 1];
                    var view = local.Visible;
                    if (view == false)
                    {
                        if (browserPanel.Controls.ContainsKey("view" + i))
                        {
                            browserPanel.Controls.RemoveByKey("view" + i);
                            browserPanel.Controls.RemoveByKey("split" + i);
                            // Records the removed slot in the INI file under folderPath, with the
                            // section and value taken from string resources.
                            IniFile.WriteIniValue(folderPath, StringResources.GetString(7172), "view" + i + StringResources.GetString(7746));
                        }
                    }
                    else
                    {
                        if (!browserPanel.Controls.ContainsKey("view" + i))
                        {
                            PageBrowserContext context = new PageBrowserContext();
                            context.Form = this;
                            // A slot's Padding holds its browser width; for example, a single
                            // visible slot still at 100 on a 900-pixel panel becomes 900*2/3 = 600
                            // pixels.
                            if (all == 1 && local.Padding == 100)
                            {
                                local.Padding = browserPanel.Width * 2 / 3;
                            }

                            WebBrowser web = new WebBrowser();
                            web.Name = "view" + i;
                            web.ScriptErrorsSuppressed = true;
                            web.IsWebBrowserContextMenuEnabled = false;
                            web.WebBrowserShortcutsEnabled = false;
                            web.AllowNavigation = false;
                            web.Dock = DockStyle.Right;
                            web.Width = local.Padding;
                            web.MinimumSize = new Size(100, 100);
                            // New browsers start hidden while toggleCheckBox is checked.
                            web.Visible = !toggleCheckBox.Checked;
                            web.Tag = local;
                            context.Browser = web;
                            // Resize is routed to the context, which holds both the form and this
                            // browser.
                            context.Browser.Resize += new EventHandler(context.SaveBrowserWidth);

                            Splitter split = new Splitter();
                            split.Name = "split" + i;
                            split.Dock = DockStyle.Right;
                            split.BorderStyle = BorderStyle.FixedSingle;
                            split.Width = 10;

                            browserPanel.Controls.Add(context.Browser);
                            browserPanel.Controls.Add(split);
                            used += context.Browser.Width;
                            restore = true;
                        }
                        else
                        {
                            browserPanel.Controls["view" + i].Visible = true;
                            browserPanel.Controls["split" + i].Visible = true;
                        }
                    }
                }
                // Only newly created browsers lack content, so the folder is reloaded only in that
                // case; its path is the base folder, a resource separator and the selected row's
                // Tag.
                if (restore)
                {
                    bool hasSelection;
                    // Loading requires a selected row whose Tag is non-null.
                    if (destinationGrid.SelectedRows != null && destinationGrid.SelectedRows.Count > 0)
                        hasSelection = destinationGrid.SelectedRows[0].Tag != null;
                    else
                        hasSelection = false;
                    if (hasSelection)
                    {
                        LoadDicomFolder(string.Concat(GetBaseFolder(), StringResources.GetString(7775), destinationGrid.SelectedRows[0].Tag.ToString()));
                    }
                }

                if (all != 0)
                {
                    // Example: on a 900-pixel panel with one new 600-pixel browser, the log box
                    // gets 300 pixels; if every visible browser already existed, used is 0 and the
                    // log box gets the full width.
                    logTextBox.Width = browserPanel.Width - used;
                }
                else
                {
                    logTextBox.Dock = DockStyle.Fill;
                    logTextBox.Width = browserPanel.Width;
                }
                CheckCanWrite();
            }
        }

        private void LoadDicomFolder(string studyPath)
        {
            // activeBrowser ends up as the last browser handled in the loop.
            activeBrowser = null;
            // The controls are copied to a list first because browsers may be removed from and
            // added to the panel inside the loop.
            foreach (var web in browserPanel.Controls.OfType<WebBrowser>().ToList())
            {
                BrowserLoadContext loadContext = new BrowserLoadContext();
                loadContext.Form = this;
                loadContext.Browser = web;
                BrowserLoadHandlers handlers = new BrowserLoadHandlers();
                handlers.State = loadContext;
                // Each browser's Tag must be a DisplayOptions, otherwise this cast throws.
                handlers.Settings = (DisplayOptions)handlers.State.Browser.Tag;
                DicomFile file = new DicomFile();
                // Searches recursively and skips names ending in DICOMDIR in any case; a file that
                // fails to load is passed over, and the first file that loads ends the search.
                foreach (string fileName in Directory.GetFiles(studyPath, "*.*", SearchOption.AllDirectories))
                {
                    if (Path.GetFileName(fileName).EndsWith("DICOMDIR", StringComparison.OrdinalIgnoreCase))
                        continue;
                    try
                    {
                        // Pixel data is kept out of the dataset, since only header tags are read.
                        file.Load(DicomReadOptions.DoNotStorePixelDataInDataSet, fileName);
                        break;
                    }
                    catch
                    {
                    }
                }

                // The key is the trimmed patient ID followed directly by the trimmed study
                // instance UID, with no separator; for example, "P1" and "1.2.3" give "P11.2.3".
                handlers.Settings.StudyKey = string.Concat(file.DataSet[DicomTags.PatientId].ToString().Trim(), file.DataSet[DicomTags.StudyInstanceUid].ToString().Trim());

                // A browser whose Url is null is replaced by a fresh one that copies its name,
                // dock, width, minimum size, visibility and location.
                if (handlers.State.Browser.Url == null)
                {
                    BrowserClosure closure = new BrowserClosure();
                    closure.Parent = handlers;
                    WebBrowser replacement = new WebBrowser();
                    replacement.Name = closure.Parent.State.Browser.Name;
                    replacement.ScriptErrorsSuppressed = true;
                    replacement.IsWebBrowserContextMenuEnabled = false;
                    replacement.WebBrowserShortcutsEnabled = false;
                    replacement.AllowNavigation = false;
                    replacement.Dock = closure.Parent.State.Browser.Dock;
                    replacement.Width = closure.Parent.State.Browser.Width;
                    replacement.MinimumSize = closure.Parent.State.Browser.MinimumSize;
                    replacement.Visible = closure.Parent.State.Browser.Visible;
                    replacement.Tag = closure.Parent.Settings;
                    replacement.Location = closure.Parent.State.Browser.Location;
                    closure.Browser = replacement;
                    closure.Browser.Resize += new EventHandler(closure.SaveBrowserWidth);
                    // The replacement is added under the same name, so later key lookups in
                    // LayoutBrowsers still find the slot.
                    browserPanel.Controls.Remove(closure.Parent.State.Browser);
                    browserPanel.Controls.Add(closure.Browser);
                    closure.Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(closure.OnBrowserDocumentCompleted);
                    // TemplatePath holds the template file path; its full path is passed in as the
                    // title substituted into the template.
                    closure.Browser.DocumentText = BuildPageHtml(Path.GetFullPath(closure.Parent.Settings.TemplatePath), File.ReadAllText(closure.Parent.Settings.TemplatePath, encoding), file);
                    activeBrowser = closure.Browser;
                }
                else
                {
                    // An existing browser keeps its place and receives the new page and
                    // DocumentCompleted handler directly.
                    handlers.State.Browser.Tag = handlers.Settings;
                    handlers.State.Browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(handlers.OnDocumentCompleted);
                    handlers.State.Browser.DocumentText = BuildPageHtml(Path.GetFullPath(handlers.Settings.TemplatePath), File.ReadAllText(handlers.Settings.TemplatePath, encoding), file);
                    activeBrowser = handlers.State.Browser;
                }
            }
            // CheckCanWrite runs once, after every browser has been given its page.
            CheckCanWrite();
        }

        private string BuildPageHtml(string title, string template, DicomFile file)
        {
            TagReplaceContext replaceContext = new TagReplaceContext();
            replaceContext.Form = this;
            replaceContext.File = file;
            // The title is inserted first, so any text it brings in is also matched by the second
            // pattern.
            template = Regex.Replace(template, StringResources.GetString(7809), title, RegexOptions.IgnoreCase);
            // Each match of the second pattern is replaced by whatever ReplaceMatch returns for
            // this call's DICOM file.
            string html = Regex.Replace(template, StringResources.GetString(7836), new MatchEvaluator(replaceContext.ReplaceMatch));
            return html;
        }
    }
}
