/*
 * Provides the event handlers for the search form. RefreshControlStates enables or disables the
 * tabs, mode radios and groups from checkBoxAdvanced and radioButtonSecond. Eight click handlers
 * each pass a pair of list boxes to MoveSelectedItem. WriteSettings stores the form's current
 * values in one section of the INI file at dataFilePath, using keys and fixed values from
 * StringResources, and then closes the form. Dispose releases the designer's components container.
 */
using System;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class SearchForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Ignores sender and e and recomputes every state from the current control values, so any
        /// number of change events can share it and the order they fire in does not matter.
        /// </summary>
        private void RefreshControlStates(object sender, System.EventArgs e)
        {
            //gestiono el comportamiento de cada control dependiendo del medio de salida seleccionado.
            bool editable = !checkBoxAdvanced.Checked;
            // While checkBoxAdvanced is checked, the tabs and both mode radios are locked and every
            // group is disabled, whatever the radio state.
            tabControl.Enabled = editable;
            radioButtonFirst.Enabled = editable;
            radioButtonSecond.Enabled = editable;

            if (!checkBoxAdvanced.Checked)
            {
                // The two pairs of groups always get opposite states. With radioButtonSecond checked,
                // groupBoxValue1 and groupBoxMode1 are enabled and groupBoxLists2 and groupBoxLists1 are
                // disabled; unchecked, the reverse.
                bool enabled = !radioButtonSecond.Checked;
                groupBoxLists2.Enabled = enabled;
                groupBoxLists1.Enabled = enabled;

                // The same local is reused so that the value groups always get the opposite of the
                // list groups.
                enabled = radioButtonSecond.Checked;
                groupBoxValue1.Enabled = enabled;
                groupBoxMode1.Enabled = enabled;
            }
            else
            {
                //desactivo todos los grupos.
                groupBoxValue1.Enabled = false;
                groupBoxMode1.Enabled = false;
                groupBoxLists2.Enabled = false;
                groupBoxLists1.Enabled = false;
            }
        }

        /// <summary>
        /// Each click handler is a single MoveSelectedItem call. They come in pairs that pass the
        /// same two list boxes in opposite order; this one and OnSecondaryToTransferClick both use
        /// listBoxMiddle1 and listBoxLeft1.
        /// </summary>
        private void OnTransferToSecondaryClick(object sender, System.EventArgs e)
        {
            // listBoxMiddle1 is the shared side for both listBoxRight1 and listBoxLeft1;
            // listBoxMiddle2 plays the same role for listBoxLeft2 and listBoxRight2.
            MoveSelectedItem(listBoxMiddle1, listBoxLeft1);
        }

        private void OnSecondaryToTransferClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxLeft1, listBoxMiddle1);
        }

        private void OnTransferToPrimaryClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxMiddle1, listBoxRight1);
        }

        private void OnPrimaryToTransferClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxRight1, listBoxMiddle1);
        }

        /// <summary>
        /// These last four handlers repeat the pattern of the first four on listBoxMiddle2,
        /// listBoxLeft2 and listBoxRight2.
        /// </summary>
        private void OnPickToChosenClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxMiddle2, listBoxLeft2);
        }

        private void OnChosenToPickClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxLeft2, listBoxMiddle2);
        }

        private void OnPickToTagClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxMiddle2, listBoxRight2);
        }

        private void OnTagToPickClick(object sender, System.EventArgs e)
        {
            MoveSelectedItem(listBoxRight2, listBoxMiddle2);
        }

        #region Events

        /// <summary>
        /// Every value goes into the one section named by resource 447 in dataFilePath. Key 482 is
        /// written in both branches with a different value, so the file records which layout the
        /// remaining keys follow.
        /// </summary>
        private void WriteSettings(object sender, System.EventArgs e)
        {
            var section = StringResources.GetString(447);

            if (checkBoxAdvanced.Checked)
            {
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(482), StringResources.GetString(497));

                // A null SelectedItem falls back to a resource string rather than calling ToString
                // on null.
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(506), comboBoxLeft.SelectedItem != null ? comboBoxLeft.SelectedItem.ToString() : StringResources.GetString(535));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(542), comboBoxRight.SelectedItem != null ? comboBoxRight.SelectedItem.ToString() : StringResources.GetString(567));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(572), comboBoxRightExtra.SelectedItem != null ? comboBoxRightExtra.SelectedItem.ToString() : StringResources.GetString(605));
            }
            else
            {
                // Same key as in the other branch, with the other value.
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(482), StringResources.GetString(624));

                // bool.ToString writes "True" or "False".
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(635), radioButtonSecond.Checked.ToString());

                // Only index 0 maps to value 535. Every other index, including -1 when nothing is
                // selected, maps to 681.
                if (comboBoxModeLeft1.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(650), StringResources.GetString(535));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(650), StringResources.GetString(681));

                if (comboBoxModeRight1.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(690), StringResources.GetString(535));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(690), StringResources.GetString(681));

                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(721), numericValue1.Value.ToString());
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(750), comboBoxUnit1.SelectedItem.ToString());

                // Each item is cast to string, and a non-string item throws InvalidCastException.
                // The separator is appended after every item and then exactly one trailing
                // character is cut off. For items a and b this gives a + separator + b +
                // separator, shortened by one character. An empty list stays an empty string.
                var secondItems = ""; foreach (string s in listBoxLeft1.Items) secondItems = secondItems + s + StringResources.GetString(785); if (secondItems.Length > 0) secondItems = secondItems.Substring(0, secondItems.Length - 1);

                var firstItems = ""; foreach (string s in listBoxRight1.Items) firstItems = firstItems + s + StringResources.GetString(785); if (firstItems.Length > 0) firstItems = firstItems.Substring(0, firstItems.Length - 1);

                // Index 0 and index 1 each get their own value. Any other index, including -1,
                // falls to the last branch.
                if (comboBoxModeLeft2.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(567));
                else if (comboBoxModeLeft2.SelectedIndex == 1) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(815));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(788), StringResources.GetString(822));

                if (comboBoxModeRight2.SelectedIndex == 0) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(567));
                else if (comboBoxModeRight2.SelectedIndex == 1) IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(815));
                else IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(835), StringResources.GetString(822));

                // decimal.ToString uses the current culture, so the decimal separator written
                // depends on the machine's settings.
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(862), numericValue2.Value.ToString());
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(887), comboBoxUnit2.SelectedItem.ToString());

                var chosenItems = ""; foreach (string s in listBoxLeft2.Items) chosenItems = chosenItems + s + StringResources.GetString(785); if (chosenItems.Length > 0) chosenItems = chosenItems.Substring(0, chosenItems.Length - 1);

                var tagItems = ""; foreach (string s in listBoxRight2.Items) tagItems = tagItems + s + StringResources.GetString(785); if (tagItems.Length > 0) tagItems = tagItems.Substring(0, tagItems.Length - 1);

                // The four joined lists are built earlier but written after all the mode, value
                // and unit keys.
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(918), secondItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(941), firstItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(964), chosenItems);
                IniFile.WriteIniValue(dataFilePath, section, StringResources.GetString(983), tagItems);
            }

            // Reached only after every write in either branch returns. An exception from any write
            // leaves the form open.
            Close();
        }

        #endregion

        /// <summary>
        /// The components container is disposed only on the disposing path, not from a finalizer,
        /// and base.Dispose always runs afterwards.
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
