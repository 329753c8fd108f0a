/*
 * Runs a set of integer-coded actions against the export form, and it can be called from any
 * thread. A call from a worker thread is re-posted to the UI thread before any work is done. The
 * switch then picks one action: write to the log, toggle buttons, load saved settings from the INI
 * file at folderPath, update or remove destination rows and their folders on disk, import a
 * dropped file, start a burn, pick a device, or mark file entries. What args holds depends on the
 * action code.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
  public sealed partial class DicomExportForm : KryptonForm
  {
    /// <summary>
    /// The args that each action reads must be present, because args[0] or args[1] throws
    /// IndexOutOfRangeException if it is missing. An action code with no case does nothing.
    /// </summary>
    public void Dispatch(int action, params string[] args)
    {
      // BeginInvoke queues the same call on the UI thread and returns at once, so a worker thread
      // never waits for the action to finish. OptionsCallback must keep the (int, string[])
      // signature for this re-post to bind.
      if (this.InvokeRequired)
      {
        this.BeginInvoke(new OptionsCallback(this.Dispatch), new object[] { action, args });
        return;
      }
      switch (action)
      {
        case 0:
          break;
        case 10:
          // Writes to the form returned by GetInstance rather than to this one. Each line is a
          // timestamp, a separator and the message. Focus and ScrollToCaret keep the newest line
          // in view.
          GetInstance().logTextBox.AppendText(DateTime.Now.ToString(StringResources.GetString(11081)) + StringResources.GetString(11098) + args[0] + Environment.NewLine);
          GetInstance().logTextBox.Focus();
          GetInstance().logTextBox.ScrollToCaret();
          break;
        case 30:
          // Convert.ToBoolean accepts only true or false text, in any case, and throws on other
          // text. Reset and burn are always left in opposite states.
          this.resetButton.Enabled = Convert.ToBoolean(args[0]);
          this.burnButton.Enabled = !this.resetButton.Enabled;
          break;
        case 31:
          // The rows are copied into a list first, and RowAction then runs on each row.
          this.destinationGrid.Rows.OfType<DataGridViewRow>().ToList().ForEach(this.RowAction);
          break;
        case 39:
          // Code 39 disables the stop button and the move label, and code 40 enables them again.
          this.stopButton.Enabled = (this.moveLabel.Enabled = false);
          break;
        case 40:
          this.stopButton.Enabled = (this.moveLabel.Enabled = true);
          break;
        case 41:
        {
          // Every read passes the control's current value as its default, so a missing key leaves
          // that control unchanged. The host value is also kept in LogFileName.
          this.hostTextBox.Text = this.LogFileName = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6778), StringResources.GetString(6789), this.hostTextBox.Text.Trim());
          this.nameTextBox.Text = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6778), StringResources.GetString(6804), this.nameTextBox.Text.Trim());
          // int.Parse throws if the stored text is not a whole number. Nothing before the
          // column-width block catches that, so the remaining settings would not load.
          this.parsedValue = int.Parse(this.nameTextBox.Text);
          DefaultStringProvider.Value = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6778), StringResources.GetString(6823), "");
          this.WatchFolder = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(11333), StringResources.GetString(11346));
          // The data folder is the watch folder plus the machine name. For example, a watch folder
          // of D:\Queue on machine WS01 gives D:\Queue\WS01.
          this.SetDataFolder(this.WatchFolder + Path.DirectorySeparatorChar.ToString() + Environment.MachineName);
          this.defaultComboBox.Text = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(6953), StringResources.GetString(4685));
          this.toggleCheckBox.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(6974), this.toggleCheckBox.Checked.ToString()));
          this.minimizeCheckBox.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6854), StringResources.GetString(6861), this.minimizeCheckBox.Checked.ToString()));
          this.firstRadioButton.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6854), StringResources.GetString(6880), this.firstRadioButton.Checked.ToString()));
          this.networkRadio.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6854), StringResources.GetString(6909), this.networkRadio.Checked.ToString()));
          this.modeComboBox.Text = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(6991), StringResources.GetString(11373));
          this.idleThreshold = int.Parse(this.modeComboBox.Text);
          this.autoStartCheckBox.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(7016), this.autoStartCheckBox.Checked.ToString()));
          // Assigning a stored index outside the control's item range throws
          // ArgumentOutOfRangeException.
          this.deviceComboBox.SelectedIndex = int.Parse(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(7037), this.deviceComboBox.SelectedIndex.ToString()));
          this.domainUpDown.SelectedIndex = int.Parse(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(7066), this.domainUpDown.SelectedIndex.ToString()));
          this.selectorCombo.SelectedIndex = int.Parse(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7172), StringResources.GetString(7189), StringResources.GetString(7419)));
          // A stored code page of 0 selects Encoding.Default, and any other value goes to
          // Encoding.GetEncoding. For example, 65001 gives UTF-8. The key is read twice.
          this.encoding = int.Parse(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7172), StringResources.GetString(7208), StringResources.GetString(7419))) == 0
            ? Encoding.Default
            : Encoding.GetEncoding(int.Parse(IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7172), StringResources.GetString(7208), StringResources.GetString(7419))));
          foreach (EncodingInfo info in Encoding.GetEncodings().OrderBy(this.NameSelector))
          {
            // Each entry reads as the code page, a separator and the display name. If no entry
            // matches the current encoding, nothing is selected.
            int index = this.encodingComboBox.Items.Add(string.Concat(info.CodePage, StringResources.GetString(7225), info.DisplayName));
            if (info.CodePage == this.encoding.CodePage)
              this.encodingComboBox.SelectedIndex = index;
          }
          // The handler is attached only after the list is filled and selected, so the initial
          // selection does not fire OnEncodingSelected.
          this.encodingComboBox.SelectedIndexChanged += new EventHandler(this.OnEncodingSelected);
          ValueSink.Value = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(11378), StringResources.GetString(11409), "");
          HolderFiftyFive.Value = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(11378), StringResources.GetString(11432), "");
          List<KeyValuePair<string, string>> pairList = new List<KeyValuePair<string, string>>();
          // The first entry has an empty value, so the list always offers a choice with no
          // template folder.
          pairList.Add(new KeyValuePair<string, string>(StringResources.GetString(9054), ""));
          string appFolder = Path.GetDirectoryName(Application.ExecutablePath);
          string templateFolder = appFolder + Path.DirectorySeparatorChar.ToString() + StringResources.GetString(9134);
          string selectedTemplate = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(6938), StringResources.GetString(7099), "");
          // Each template is a folder that the export copies onto the medium. Directory.GetDirectories
          // throws if the template folder does not exist, and this call is outside the try below.
          foreach (string file in Directory.GetDirectories(templateFolder))
            pairList.Add(new KeyValuePair<string, string>(Path.GetFileNameWithoutExtension(file), file));
          // The member names are set before DataSource so that the binding uses them for display
          // and value.
          this.folderCombo.DisplayMember = StringResources.GetString(11459);
          this.folderCombo.ValueMember = StringResources.GetString(11466);
          this.folderCombo.DataSource = pairList;
          // Setting Text selects the template entry whose name matches the saved folder name, if
          // there is one.
          if (selectedTemplate != "")
            this.folderCombo.Text = Path.GetFileNameWithoutExtension(selectedTemplate);
          try
          {
            // Widths are kept as one string with a separator. If there are fewer stored values
            // than columns, the index error lands in the empty catch, and the remaining columns
            // keep their current widths.
            string widths = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7112), StringResources.GetString(7228), "");
            if (widths != "")
            {
              string[] previewWidths = widths.Split(Convert.ToChar(StringResources.GetString(785)));
              for (int index = 0; index < this.previewGrid.Columns.Count; index++)
                this.previewGrid.Columns[index].Width = int.Parse(previewWidths[index]);
            }
            widths = IniFile.ReadIniValue(this.folderPath, StringResources.GetString(7112), StringResources.GetString(7255), "");
            if (widths != "")
            {
              string[] destinationWidths = widths.Split(Convert.ToChar(StringResources.GetString(785)));
              for (int index = 0; index < this.destinationGrid.Columns.Count; index++)
                this.destinationGrid.Columns[index].Width = int.Parse(destinationWidths[index]);
            }
          }
          catch
          {
          }
          break;
        }
        case 50:
          // Shows a countdown. For example, pollStage 2 gives 4 followed by the resource text.
          this.stopButton.Text = string.Concat(6 - this.pollStage, StringResources.GetString(11477));
          break;
        case 60:
          // Updates the named status cell on every row whose first cell equals args[0], and names
          // args[0] in the tooltip.
          foreach (DataGridViewRow row in this.destinationGrid.Rows)
          {
            if (row.Cells[0].Value != null && row.Cells[0].Value.Equals(args[0]))
            {
              row.Cells[StringResources.GetString(11500)].Value = args[1];
              row.Cells[StringResources.GetString(11500)].ToolTipText = StringResources.GetString(11521) + args[0];
            }
          }
          break;
        case 61:
          foreach (DataGridViewRow row in this.destinationGrid.Rows)
          {
            if (row.Cells[0].Value != null && row.Cells[0].Value.Equals(args[0]))
            {
              // Clearing the first cell means later actions that look up rows by args[0] no longer
              // match this row. Column 5 gets the new value.
              row.Cells[0].Value = null;
              row.Cells[5].Value = args[1];
              row.Cells[5].ToolTipText = StringResources.GetString(11521) + args[0];
            }
          }
          try
          {
            // The base name is the part of args[0] before the first match of the pattern. If
            // nothing matches, it is the whole string. A failed folder delete is logged and does
            // not stop the action.
            string baseName = Regex.Split(args[0], StringResources.GetString(11538), RegexOptions.IgnoreCase)[0];
            Directory.Delete(GetDataFolder() + StringResources.GetString(8996) + baseName, true);
          }
          catch (Exception ex)
          {
            this.AppendLog(ex.Message);
          }
          break;
        case 62:
        {
          // Starts empty so that baseName is defined for the steps after the first try, even if
          // the split throws.
          string baseName = "";
          try
          {
            baseName = Regex.Split(args[0], StringResources.GetString(11538), RegexOptions.IgnoreCase)[0];
            // Both deletes share one try, so if the first throws, the second is skipped.
            // File.Delete does not throw when the file is simply absent.
            File.Delete(this.WatchFolder + StringResources.GetString(8844) + args[0] + StringResources.GetString(4103));
            File.Delete(this.WatchFolder + StringResources.GetString(8844) + baseName + StringResources.GetString(10276));
          }
          catch (Exception ex)
          {
            this.AppendLog(ex.Message);
          }
          try
          {
            Directory.Delete(GetDataFolder() + StringResources.GetString(8996) + baseName, true);
          }
          catch (Exception ex)
          {
            this.AppendLog(ex.Message);
          }
          // Matching rows are collected first and removed after the loop, because removing rows
          // while enumerating Rows would break the foreach.
          ArrayList removedRows = new ArrayList();
          foreach (DataGridViewRow row in this.destinationGrid.Rows)
          {
            if (row.Cells[0].Value != null && row.Cells[0].Value.Equals(baseName))
            {
              try
              {
                // row.Tag names the row's own folder under the data folder.
                Directory.Delete(string.Concat(GetDataFolder(), StringResources.GetString(9009), row.Tag), true);
              }
              catch (Exception ex)
              {
                this.AppendLog(ex.Message);
              }
              removedRows.Add(row);
            }
          }
          foreach (DataGridViewRow row in removedRows)
          {
            try
            {
              // The row is deselected before it is removed from the grid.
              row.Selected = false;
              this.destinationGrid.Rows.Remove(row);
            }
            catch (Exception ex)
            {
              this.AppendLog(ex.Message);
            }
          }
          removedRows.Clear();
          break;
        }
        case 63:
          this.queueLabel.Text = args[0];
          break;
        case 70:
          // The source file is deleted only when ImportFile reports success, and the full
          // exception text is logged if that delete fails.
          if (this.ImportFile(args[0]))
          {
            try
            {
              File.Delete(args[0]);
            }
            catch (Exception ex)
            {
              this.AppendLog(ex.ToString());
            }
          }
          break;
        case 80:
          // This runs on the UI thread, so the nested call to code 39 completes at once, disabling
          // stop before StartBurn begins.
          this.Dispatch(39);
          this.StartBurn();
          break;
        case 81:
        {
          // A selected level-1 node tagged with a NodeBase wins. Otherwise the top-level nodes are
          // scanned and the last NodeBase one is kept. For example, nodes A (NodeBase), B and C
          // (NodeBase) select C.
          this.SelectedDevice = null;
          bool isDeviceNode;
          if (this.deviceTree.SelectedNode != null && this.deviceTree.SelectedNode.Tag is NodeBase)
            isDeviceNode = this.deviceTree.SelectedNode.Level == 1;
          else
            isDeviceNode = false;
          if (isDeviceNode)
          {
            this.SelectedDevice = this.deviceTree.SelectedNode.Tag as NodeBase;
          }
          else
          {
            foreach (TreeNode node in this.deviceTree.Nodes)
            {
              if (node.Tag is NodeBase)
              {
                this.deviceTree.SelectedNode = node;
                this.SelectedDevice = node.Tag as NodeBase;
              }
            }
            // If no top-level node qualifies, the tree selection is cleared as well.
            if (this.SelectedDevice == null)
              this.deviceTree.SelectedNode = null;
          }
          break;
        }
        case 82:
          try
          {
            if (this.minimizeCheckBox.Checked)
            {
              // Runs only when minimizeCheckBox is checked. Any failure, including a cast error
              // when SelectedDevice is not a VolumeNode, is swallowed.
              new DeviceCommand().Execute(((VolumeNode) this.SelectedDevice).DriveName);
            }
          }
          catch
          {
          }
          break;
        case 83:
        {
          ArgumentMatchScope scope = new ArgumentMatchScope();
          scope.Names = args;
          // The args become the names the scope matches against, and Mark runs once for each entry
          // in files. Cast throws if any entry is not a FieldSpec.
          this.files.Cast<FieldSpec>().ToList().ForEach(scope.Mark);
          break;
        }
      }
    }
  }
}
