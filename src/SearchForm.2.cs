using System;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class SearchForm : System.Windows.Forms.Form
    {
        private void RefreshControlStates(object sender, System.EventArgs e)
        {
            //gestiono el comportamiento de cada control dependiendo del medio de salida seleccionado.
            bool editable = !enableCheck.Checked;
            // While enableCheck is checked, the tabs and both mode radios are locked and every
            // group is disabled, whatever the radio state.
            mainTabs.Enabled = editable;
            modeARadio.Enabled = editable;
            modeBRadio.Enabled = editable;

            if (!enableCheck.Checked)
            {
                // The two pairs of groups always get opposite states. With modeBRadio checked,
                // modeAInnerGroup and modeAGroup are enabled and listsGroup and modeBGroup are
                // disabled; unchecked, the reverse.
                bool enabled = !modeBRadio.Checked;
                listsGroup.Enabled = enabled;
                modeBGroup.Enabled = enabled;

                enabled = modeBRadio.Checked;
                modeAInnerGroup.Enabled = enabled;
                modeAGroup.Enabled = enabled;
            }
            else
            {
                //desactivo todos los grupos.
                modeAInnerGroup.Enabled = false;
                modeAGroup.Enabled = false;
                listsGroup.Enabled = false;
                modeBGroup.Enabled = false;
            }
        }

        private void OnTransferToSecondaryClick(object sender, System.EventArgs e)
        {
            // mergedListBox is the shared side for both firstListBox and secondListBox;
            // fourthListBox plays the same role for chosenList and tagList.
            MoveSelectedItem(mergedListBox, secondListBox);
        }

        private void OnSecondaryToTransferClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(secondListBox, mergedListBox);
        }

        private void OnTransferToPrimaryClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(mergedListBox, firstListBox);
        }

        private void OnPrimaryToTransferClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(firstListBox, mergedListBox);
        }

        private void OnPickToChosenClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(fourthListBox, chosenList);
        }

        private void OnChosenToPickClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(chosenList, fourthListBox);
        }

        private void OnPickToTagClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(fourthListBox, tagList);
        }

        private void OnTagToPickClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(tagList, fourthListBox);
        }

        #region Events

        private void WriteSettings(object sender, System.EventArgs e)
        {
            var section = StringResources.GetString(447);

            // Both branches write key 482, each with its own value, and each branch then writes
            // its own set of keys.
            if (enableCheck.Checked)
            {
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(482), StringResources.GetString(497));

                // With no selection, a fixed fallback value from the string resources is written
                // in place of the selected item.
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(506), filterCombo.SelectedItem != null ? filterCombo.SelectedItem.ToString() : StringResources.GetString(535));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(542), prefixCombo.SelectedItem != null ? prefixCombo.SelectedItem.ToString() : StringResources.GetString(567));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(572), densityCombo.SelectedItem != null ? densityCombo.SelectedItem.ToString() : StringResources.GetString(605));
            }
            else
            {
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(482), StringResources.GetString(624));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(635), modeBRadio.Checked.ToString());

                // Only index 0 writes the value from resource 535; every other index, including
                // -1, writes the value from resource 681.
                if (secondCombo.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(650), StringResources.GetString(535));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(650), StringResources.GetString(681));

                if (firstCombo.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(690), StringResources.GetString(535));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(690), StringResources.GetString(681));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(721), minValue.Value.ToString());
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(750), thresholdCombo.SelectedItem.ToString());

                // Each item is followed by the separator from resource 785, then one character is
                // cut off the end. This drops the trailing separator only while that string is one
                // character long. An empty list stays an empty string.
                var secondItems = ""; foreach (string s in secondListBox.Items) secondItems = secondItems + s + StringResources.GetString(785); if (secondItems.Length > 0) secondItems = secondItems.Substring(0, secondItems.Length - 1);

                var firstItems = ""; foreach (string s in firstListBox.Items) firstItems = firstItems + s + StringResources.GetString(785); if (firstItems.Length > 0) firstItems = firstItems.Substring(0, firstItems.Length - 1);

                // Indexes 0 and 1 each map to their own value. Any other index, including -1 when
                // nothing is selected, writes the value from resource 822.
                if (borderCombo.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(567));
                else if (borderCombo.SelectedIndex == 1) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(815));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(822));

                if (alignCombo.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(567));
                else if (alignCombo.SelectedIndex == 1) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(815));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(822));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(862), maxValue.Value.ToString());
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(887), formatCombo.SelectedItem.ToString());

                var chosenItems = ""; foreach (string s in chosenList.Items) chosenItems = chosenItems + s + StringResources.GetString(785); if (chosenItems.Length > 0) chosenItems = chosenItems.Substring(0, chosenItems.Length - 1);

                var tagItems = ""; foreach (string s in tagList.Items) tagItems = tagItems + s + StringResources.GetString(785); if (tagItems.Length > 0) tagItems = tagItems.Substring(0, tagItems.Length - 1);

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(918), secondItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(941), firstItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(964), chosenItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(983), tagItems);
            }

            // The form closes only after every write has returned; a write that throws leaves it
            // open.
            Close();
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            // Container-owned components are released only on explicit disposal, not from the
            // finalizer path.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
