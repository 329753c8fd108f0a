/*
 * Handles the grid-selection and archive-list controls of this partial class: buttons toggle the
 * check column of one of three grids, clear all three grids, and add or remove archive entries.
 * The PageSelector combo box holds the only live list of entries. Each add or remove is followed
 * by SaveArchives, which serializes the whole list as XML into a single INI value under
 * StoragePath. LoadArchives reads that value back and appends its entries to the combo box.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomTagGridControl : UserControl
    {
        /// <summary>
        /// The grid is chosen by the 13th character of the sender's name: "0" is ArchiveGrid, "1"
        /// is SelectionGrid and "2" is ReviewGrid. Any other character does nothing, and a name
        /// shorter than 13 characters throws. The button's Text holds the toggle state. If the text
        /// is anything other than the matching "SelectedAll…" label, every box is unchecked and the
        /// label is set. Otherwise every box is checked and the text becomes "DeSelectAll…", so a
        /// second click reverses the first.
        /// </summary>
        private void ApplyCheckSelection(object sender, EventArgs e)
        {
            var btn = (KryptonButton)sender;
            string btnTag = btn.Name.Substring(12, 1);

            switch (btnTag)
            {
                case "0":
                    if (btn.Text != "SelectedAllSeries")
                    {
                        foreach (DataGridViewRow row in ArchiveGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = false; }
                        btn.Text = "SelectedAllSeries";
                    }
                    else
                    {
                        foreach (DataGridViewRow row in ArchiveGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = true; }
                        btn.Text = "DeSelectAllSeries";
                    }

                    break;
                case "1":
                    if (btn.Text != "SelectedAllPatients")
                    {
                        foreach (DataGridViewRow row in SelectionGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = false; }
                        btn.Text = "SelectedAllPatients";
                    }
                    else
                    {
                        foreach (DataGridViewRow row in SelectionGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = true; }
                        btn.Text = "DeSelectAllPatients";
                    }

                    break;
                case "2":
                    if (btn.Text != "SelectedAllStudies")
                    {
                        foreach (DataGridViewRow row in ReviewGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = false; }
                        btn.Text = "SelectedAllStudies";
                    }
                    else
                    {
                        foreach (DataGridViewRow row in ReviewGrid.Rows) { ((DataGridViewCheckBoxCell)row.Cells["Selected"]).Value = true; }
                        btn.Text = "DeSelectAllStudies";
                    }

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Clears the three grids in a fixed order through the shared ClearGrid helper.
        /// </summary>
        private void ClearAllGrids(object sender, EventArgs e)
        {
            ClearGrid(ArchiveGrid);
            ClearGrid(SelectionGrid);
            ClearGrid(ReviewGrid);
        }

        private void AddArchive(object sender, EventArgs e)
        {
            // Make sure no empty text fields
            string ipAddress = HostBox.Text.Trim();
            string aeTitle = AeTitleBox.Text.Trim();
            string portText = PortBox.Text.Trim();
            if (ipAddress == "" || aeTitle == "" || portText == "") { MessageBox.Show("Fill out title, media title, and description fields"); }
            else
            {
                // A non-numeric port shows a message and adds nothing; the host, AE title
                // and number must all be non-blank after trimming.
                int port = -1;
                if (!int.TryParse(portText, out port))
                {
                    MessageBox.Show(StringResources.GetString(28692));
                }
                else
                {
                    // The entry is built from the trimmed AE title, host and parsed port. For
                    // example, a port text of " 104 " becomes 104.
                    LevelItem archive = new LevelItem(aeTitle, ipAddress, port);
                    PageSelector.Items.Add(archive);
                    HostBox.Text = "";
                    AeTitleBox.Text = "";
                    PortBox.Text = "";
                    // The full list is rewritten on every add, so the stored value always matches
                    // the combo box.
                    SaveArchives();
                    MessageBox.Show("Template Saved");
                    // The first entry is selected only when nothing was selected, so an existing
                    // selection is kept.
                    if (PageSelector.SelectedIndex == -1)
                    {
                        PageSelector.SelectedIndex = 0;
                    }
                }
            }
        }

        private void RemoveArchive(object sender, EventArgs e)
        {
            if (PageSelector.SelectedIndex == -1) { MessageBox.Show("No Template Selected"); }
            else
            {
                // Remove Item from Combobox
                PageSelector.Items.RemoveAt(PageSelector.SelectedIndex);
                // Saving right after the removal keeps the stored list in step. When the list
                // becomes empty, SelectedIndex is left at -1.
                SaveArchives();
                if (PageSelector.Items.Count > 0) PageSelector.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Copies the combo box items into an array in display order. Each item is cast to
        /// LevelItem, so a foreign object in the list throws before anything is written.
        /// </summary>
        public void SaveArchives()
        {
            LevelItem[] items = new LevelItem[PageSelector.Items.Count];
            string xml = "";
            int index = 0;
            foreach (LevelItem item in PageSelector.Items)
            {
                items[index] = item;
                index++;
            }

            XmlSerializer serializer = new XmlSerializer(typeof(LevelItem[]));
            using (StringWriter stringWriter = new StringWriter())
            {
                using (XmlWriter xmlWriter = XmlWriter.Create(stringWriter))
                {
                    serializer.Serialize(xmlWriter, items);
                    xml = stringWriter.ToString();
                }
            }
            // The section and key come from string resources. LoadArchives reads the same pair.
            IniFile.WriteIniValue(StoragePath, StringResources.GetString(28907), StringResources.GetString(28922), xml);
        }

        /// <summary>
        /// The result is appended to whatever the combo box already holds. Calling this twice
        /// therefore lists each stored entry twice.
        /// </summary>
        public void LoadArchives()
        {
            try
            {
                string xml = IniFile.ReadIniValueLarge(StoragePath, StringResources.GetString(28907), StringResources.GetString(28922));
                XmlSerializer serializer = new XmlSerializer(typeof(LevelItem[]));
                // The stored text is read as text, so its utf-16 declaration from SaveArchives's
                // StringWriter does not clash with the bytes.
                LevelItem[] items = (LevelItem[])serializer.Deserialize(new StringReader(xml));
                // A null result from deserialization throws here and is caught below like any read
                // or parse error.
                foreach (LevelItem item in items)
                {
                    PageSelector.Items.Add(item);
                }
            }
            catch (Exception)
            {
            }
            // This runs even after a failed load, so previously present items still get the first
            // one selected.
            if (PageSelector.Items.Count > 0) PageSelector.SelectedIndex = 0;
        }

        /// <summary>
        /// Disposes the designer-managed components only on an explicit dispose, then lets the base
        /// class release the control's handle.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
