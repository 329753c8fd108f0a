/*
 * Lists the ready removable and optical drives in a tree, and remembers the chosen device by
 * volume name in an INI file. It also switches the form's controls between the selector's action
 * modes and sends the active browser's page to open, print preview, print or PDF handlers.
 * ScanDevices reads the saved volume name and reselects the matching drive through SelectedDevice,
 * and OnSaveClicked writes that same value back. The page handlers first invoke the same script in
 * activeBrowser and do nothing when no browser is active.
 */
using System;  
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ComponentFactory.Krypton.Toolkit;
using ClearCanvas.Dicom;
using System.Resources;


namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        private void ScanDevices()
        { 
            // Waits half a second before the drives are read, which blocks the calling thread for
            // that time.
            Thread.Sleep(500);
			// The flag stays raised only while the tree is being rebuilt and is cleared at the
			// end.
			deviceRefreshed = true;
			deviceTree.Nodes.Clear();
			string savedDevice = IniFile.ReadIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(13449), "");
			int deviceNumber = 1;
			VolumeTree volumeTree = new VolumeTree();
			TreeNode rootNode = deviceTree.Nodes.Add(StringResources.GetString(13484));
			// Only drives that report ready and are removable or CD-ROM are listed, so an empty
			// card reader or an empty optical tray gets no node.
			foreach (DriveInfo drive in DriveInfo.GetDrives().Where(d => d.IsReady).Where(d => d.DriveType == DriveType.Removable || d.DriveType == DriveType.CDRom))
			{
				try
				{
					// Matches on the path root, so drive E: with root "E:\" pairs with the volume
					// node whose DevicePath has root "E:\"; with no match, device is null.
					NodeBase device = volumeTree.GetNodes().Where(node => DriveUtilities.Paths.GetRoot(node.DevicePath) == Path.GetPathRoot(drive.RootDirectory.FullName)).FirstOrDefault();
					// Nodes are numbered in listing order from 1. The node is added before the
					// cast below, so with a null device the cast throws, the catch swallows it,
					// and the node stays with a null Tag.
					TreeNode deviceNode = rootNode.Nodes.Add(drive.RootDirectory.FullName, string.Concat(StringResources.GetString(13517), deviceNumber, StringResources.GetString(6709), drive.Name));
					deviceNumber += 1;
					deviceNode.Tag = device;
					// This compares against the same volume name that OnSaveClicked writes, so
					// the last saved device is selected again on each scan.
					if (savedDevice == ((VolumeNode)device).VolumeName)
                    {
						deviceTree.SelectedNode = deviceNode;
						SelectedDevice = device;
						deviceTree.Focus();
					}
				}
				catch
				{
				}
            }
			deviceTree.EndUpdate();
			deviceRefreshed = false;
		}

		/// <summary>
		/// Holds the device matched on scan or chosen later, and is read by OnSaveClicked, whose
		/// cast expects a VolumeNode.
		/// </summary>
		internal NodeBase SelectedDevice
		{
			get { return selectedDevice; }
			set { selectedDevice = value; }
		}
        
        private void OnSaveClicked(object sender, EventArgs e)
		{
			// With no device chosen, a message is shown and nothing is written.
			if (SelectedDevice == null)
			{ 
				MessageBox.Show(this, StringResources.GetString(13526));
            }
			else
			{
				IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(13449), ((VolumeNode)SelectedDevice).VolumeName);
				deviceTree.Focus();
			}
		}
		private void OnNoOpClicked(object sender, EventArgs e)
		{
			
		}
		private void OnDeviceSelected(object sender, TreeViewEventArgs e)
        {
			// Reacts only to nodes tagged with a device, so selecting the root node or a node with
			// a null Tag does nothing.
			if (deviceTree.SelectedNode != null && deviceTree.SelectedNode.Tag is NodeBase)
            {
				Dispatch(81, new string[] { "" });				
			}
		}
        private void OnPageOptionsClicked(object sender, EventArgs e)
        {
			using PageOptionsForm dialog = new PageOptionsForm(new OptionsCallback(Dispatch));
			dialog.ShowDialog(this);
			InitializeItems();
            AppendLog(StringResources.GetString(13662));
        }
		
		private void OnActionIndexChanged(object sender, EventArgs e)
        {
			// Index 0 disables page options and enables the three paper controls. Indexes 1 and 2
			// change the controls only when deviceComboBox is past index 1; otherwise they keep
			// their current state, but the buttons and layout are still refreshed.
			if (selectorCombo.SelectedIndex == 0)
			{ 
				pageOptionsLink.Enabled = false;
				burnButton.Text = StringResources.GetString(13777);
				toggleCheckBox.Text = StringResources.GetString(13794);			
				paperLabel.Enabled = deviceComboBox.Enabled = defaultComboBox.Enabled = true;
            }
			else if (deviceComboBox.SelectedIndex > 1 && selectorCombo.SelectedIndex == 1)
			{ 
				pageOptionsLink.Enabled = true;
				burnButton.Text = StringResources.GetString(13813);
				toggleCheckBox.Text = StringResources.GetString(13832);
				paperLabel.Enabled = deviceComboBox.Enabled = defaultComboBox.Enabled = false;
			}
			else if (deviceComboBox.SelectedIndex > 1 && selectorCombo.SelectedIndex == 2)
			{
				pageOptionsLink.Enabled = true;
				burnButton.Text = StringResources.GetString(13853);
				toggleCheckBox.Text = StringResources.GetString(13888);
				paperLabel.Enabled = deviceComboBox.Enabled = defaultComboBox.Enabled = true;			
			}
			UpdateButtonStates();
			LayoutBrowsers();
        }
        void UpdateButtonStates()
        {
			// Enabled only when at least one slot has any of its five fields filled, at least one
			// destination row is selected, and the selector is not at 0. For example, a single
			// slot with only a Logo, one selected row and selector 2 enables the buttons.
			bool enabled = pageSlots.Where(slot => SlotValidator.IsFilled(slot.Header) || SlotValidator.IsFilled(slot.Footer) || SlotValidator.IsFilled(slot.Title) || SlotValidator.IsFilled(slot.Logo) || SlotValidator.IsFilled(slot.Note)).Count() > 0 && destinationGrid.SelectedRows.Count > 0 && (selectorCombo.SelectedIndex != 0);
			printPreviewButton.Enabled = printButton.Enabled = printPdfButton.Enabled = enabled;
		}
		private void OnOpenPageClicked(object sender, EventArgs e)
		{
			if (activeBrowser != null)
            {
				activeBrowser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
				// Takes the outer HTML of the first element with that tag name, after the script
				// has run.
				string html = activeBrowser.Document.GetElementsByTagName(StringResources.GetString(13949))[0].OuterHtml;
				// The file name is fixed, so each click overwrites the same temp file.
				var filePath = Path.Combine(Path.GetTempPath(), StringResources.GetString(13958));
				AppendLog(StringResources.GetString(13969));
				File.WriteAllText(filePath, html);
				AppendLog(StringResources.GetString(14014));
				System.Diagnostics.Process process = Process.Start(filePath);
				// Disposing releases only the process handle; the program that opened the file
				// keeps running.
				process?.Dispose();
            }
			else
            {
				
            }
		}
            private void OnPrintPdfClicked(object sender, EventArgs e)
		{
                        if (activeBrowser != null)
            {
				// The browser's Tag must hold its DisplayOptions, since the cast fails otherwise.
				DisplayOptions options = (DisplayOptions)activeBrowser.Tag;
				options.Selected = false;
				options.Expanded = false;
				options.OutputFolder = Directory.GetCurrentDirectory();
				// A locked page gets its opacity written into the body style before the HTML is
				// captured, so the saved page carries it.
				if (options.Locked) activeBrowser.Document.Body.Style = string.Concat(StringResources.GetString(14150), options.Opacity, StringResources.GetString(14161));
				activeBrowser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
				string html = activeBrowser.Document.GetElementsByTagName(StringResources.GetString(13949))[0].OuterHtml;
				options.PageHtml = html;
				options.Enabled = options.Checked = true;
				AppendLog(StringResources.GetString(14166));
				ApplyDisplayOptions(options);
            }
            else
            {

            }
        }
		private void OnPrintPreviewClicked(object sender, EventArgs e)
		{

			if (activeBrowser != null)
			{
				activeBrowser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
				activeBrowser.ShowPrintPreviewDialog();
			}
			else
			{

			}
		}
		private void OnZipCheckedChanged(object sender, EventArgs e)
        {
			// The naming choice is editable only while overwriteCheckBox is checked, and the name
			// box only when naming index 2 is selected as well.
			namingComboBox.Enabled = overwriteCheckBox.Checked;
			// OnZipNamingChanged applies the same rule, so changes to either control keep
			// this box in sync.
			archiveNameTextBox.Enabled = overwriteCheckBox.Checked && namingComboBox.SelectedIndex == 2;
        }
        private void OnZipNamingChanged(object sender, EventArgs e)
        {
			archiveNameTextBox.Enabled = overwriteCheckBox.Checked && namingComboBox.SelectedIndex == 2;
		}
		private void OnPrintClicked(object sender, EventArgs e)
		{
			if (activeBrowser != null)
            {
				activeBrowser.Document.InvokeScript(StringResources.GetString(13925), new object[] { StringResources.GetString(13940) });
				activeBrowser.ShowPrintDialog();
            }
            else
            {
				
            }
		}
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The auto mode's timers call into the window, so they end with it.
            if (disposing)
            {
                // backgroundTimer is checked for null before disposal; cleanupTimer is disposed
                // directly.
                cleanupTimer.Dispose();
                if (backgroundTimer != null)
                    backgroundTimer.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
