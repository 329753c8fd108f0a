/*
 * Loads and saves a settings file for a form. LoadConfiguration ensures the file at folderPath
 * exists, sets the working directory, initializes items and marks the form loaded. ValidateAndSave
 * checks the host and numeric fields first. Only after loading has completed does it write each
 * control's state to named sections with IniFile.WriteIniValue. isLoaded is the shared flag tying
 * the two together, so saves before loading finish validate but write nothing.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Interop;

public sealed partial class DicomExportForm : global::ComponentFactory.Krypton.Toolkit.KryptonForm
{
    private void LoadConfiguration()
    {
        // Creates an empty file when none exists; the empty using block closes the new handle at
        // once, so later writes to the same path are not blocked by it.
        if (!File.Exists(folderPath))
        {
            using (var stream = File.Create(folderPath))
            {
            }
        }

        // The working directory becomes the startup path with every match of the resource pattern
        // removed, so relative paths used afterwards resolve against that directory.
        Directory.SetCurrentDirectory(System.Text.RegularExpressions.Regex.Replace(Application.StartupPath, StringResources.GetString(6684), ""));
        InitializeItems();
        Dispatch(41, global::System.Array.Empty<string>());
        // isLoaded is set only after initialization and dispatch, so ValidateAndSave writes
        // nothing while the form is still being populated.
        isLoaded = true;
        // Index 0 requires the combo box to already hold at least one item.
        defaultComboBox.SelectedIndex = 0;
    }

    private bool ValidateAndSave()
    {
        // The cleaned value is written back into the text box, so the user sees what will be saved
        // and later reads of the Text get the stripped form.
        hostTextBox.Text = System.Text.RegularExpressions.Regex.Replace(hostTextBox.Text.Trim(), StringResources.GetString(6709), "");
        // Input made only of whitespace or pattern matches ends up empty here and fails
        // validation.
        if (hostTextBox.Text == "")
        {
            MessageBox.Show(StringResources.GetString(6712));
            hostTextBox.Focus();
            return false;
        }

        // The parsed number lands in the parsedValue field; non-numeric input is cleared so the
        // user retypes it.
        if (!int.TryParse(nameTextBox.Text.Trim(), out parsedValue))
        {
            MessageBox.Show(StringResources.GetString(6741));
            nameTextBox.Text = "";
            nameTextBox.Focus();
            return false;
        }

        // Validation always runs, but settings are written only once loading has finished; the
        // method returns true in both cases.
        if (isLoaded)
        {
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6789), hostTextBox.Text.Trim());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6804), nameTextBox.Text.Trim());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6778), StringResources.GetString(6823), DefaultStringProvider.Value);

            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6861), minimizeCheckBox.Checked.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6880), firstRadioButton.Checked.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6854), StringResources.GetString(6909), networkRadio.Checked.ToString());

            // Stores the selected item's text, whereas the device and domain entries below store
            // indices.
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6953), defaultComboBox.SelectedItem.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6974), toggleCheckBox.Checked.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(6991), idleThreshold.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7016), autoStartCheckBox.Checked.ToString());

            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7037), deviceComboBox.SelectedIndex.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7066), domainUpDown.SelectedIndex.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(6938), StringResources.GetString(7099), Convert.ToString(folderCombo.SelectedValue));

            global::System.Drawing.Rectangle bounds = Screen.PrimaryScreen.Bounds;
            object height = bounds.Height;
            string separator = StringResources.GetString(7130);
            bounds = Screen.PrimaryScreen.Bounds;
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7117), string.Concat(height, separator, bounds.Top));

            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7133), mainSplitter.SplitterDistance.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7146), innerSplitter.SplitterDistance.ToString());
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7159), lowerSplitter.SplitterDistance.ToString());

            IniFile.WriteIniValue(folderPath, StringResources.GetString(7172), StringResources.GetString(7189), selectorCombo.SelectedIndex.ToString());
            // Keeps only the part of the item text before the first occurrence of any of the
            // separator characters.
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7172), StringResources.GetString(7208), encodingComboBox.SelectedItem.ToString().Split(StringResources.GetString(7225).ToCharArray())[0]);

            // Each width is prefixed with the separator. For a one-character separator s, widths
            // 100 and 80 build s100s80, which becomes 100s80 once the first character is dropped.
            string widths = "";
            global::System.Collections.IEnumerator previewColumns = previewGrid.Columns.GetEnumerator();
            try
            {
                while (previewColumns.MoveNext())
                {
                    global::System.Windows.Forms.DataGridViewColumn column = (global::System.Windows.Forms.DataGridViewColumn)previewColumns.Current;
                    widths = string.Concat(widths, StringResources.GetString(785), column.Width);
                }
            }
            finally
            {
                // Mirrors foreach by disposing the enumerator when it supports IDisposable.
                if (previewColumns is global::System.IDisposable disposable)
                    disposable.Dispose();
            }

            widths = widths.Substring(1);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7228), widths);

            widths = "";
            global::System.Collections.IEnumerator destinationColumns = destinationGrid.Columns.GetEnumerator();
            try
            {
                while (destinationColumns.MoveNext())
                {
                    global::System.Windows.Forms.DataGridViewColumn column = (global::System.Windows.Forms.DataGridViewColumn)destinationColumns.Current;
                    widths = string.Concat(widths, StringResources.GetString(785), column.Width);
                }
            }
            finally
            {
                if (destinationColumns is global::System.IDisposable disposable)
                    disposable.Dispose();
            }

            widths = widths.Substring(1);
            IniFile.WriteIniValue(folderPath, StringResources.GetString(7112), StringResources.GetString(7255), widths);
            // The trimmed host text also becomes both Logger.LocalAE and LogFileName, after all
            // values have been written.
            Logger.LocalAE = LogFileName = hostTextBox.Text.Trim();
        }

        return true;
    }
}
