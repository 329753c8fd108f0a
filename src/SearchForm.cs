using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class SearchForm : Form
    {
        private Panel leftPanel;
        private Panel centerPanel;
        private Panel rightPanel;
        private TextBox pathBox;
        private CheckBox enableCheck;
        private Button addPageButton;
        private Button removePageButton;
        private RadioButton modeARadio;
        private RadioButton modeBRadio;
        private TabControl mainTabs;
        private TabPage generalTab;
        private GroupBox modeAGroup;
        private GroupBox firstLevelGroup;
        private ComboBox firstCombo;
        private GroupBox secondLevelGroup;
        private ComboBox secondCombo;
        private GroupBox modeBGroup;
        private Button firstUpButton;
        private Button firstDownButton;
        private Button secondUpButton;
        private Button secondDownButton;
        private GroupBox firstListGroup;
        private ListBox firstListBox;
        private GroupBox mergedListGroup;
        private ListBox mergedListBox;
        private GroupBox secondListGroup;
        private ListBox secondListBox;
        private TabPage advancedTab;
        private GroupBox listsGroup;
        private Button thirdUpButton;
        private Button thirdDownButton;
        private Button fourthUpButton;
        private Button fourthDownButton;
        private GroupBox thirdListGroup;
        private ListBox tagList;
        private GroupBox fourthListGroup;
        private ListBox fourthListBox;
        private GroupBox fifthListGroup;
        private ListBox chosenList;
        private GroupBox modeAInnerGroup;
        private ComboBox thresholdCombo;
        private Label thresholdLabel;
        private Label sizeLabel;
        private NumericUpDown minValue;
        private Label limitLabel;
        private GroupBox limitGroup;
        private ComboBox formatCombo;
        private Label timeoutLabel;
        private Label retryLabel;
        private NumericUpDown maxValue;
        private Label delayLabel;
        private GroupBox delayGroup;
        private GroupBox pagingGroup;
        private ComboBox alignCombo;
        private GroupBox orderGroup;
        private ComboBox borderCombo;
        private GroupBox layoutGroup;
        private GroupBox sortGroup;
        private ComboBox prefixCombo;
        private GroupBox filterGroup;
        private ComboBox filterCombo;
        private ComboBox densityCombo;
        private string dataFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResources.GetString(3898));
        private IContainer components = null;

        public SearchForm(int tabIndex)
        {
            this.InitializeComponent();
            this.mainTabs.SelectedIndex = tabIndex;
            // Every drop-down starts at index 0. A saved value that matches none of the expected
            // texts, or a missing key read with an empty default, keeps that first entry.
            this.secondCombo.SelectedIndex = (this.firstCombo.SelectedIndex = (this.thresholdCombo.SelectedIndex = 0));
            this.borderCombo.SelectedIndex = (this.alignCombo.SelectedIndex = (this.formatCombo.SelectedIndex = (this.densityCombo.SelectedIndex = 0)));
            // Convert.ToBoolean accepts only "True" or "False", ignoring case and surrounding
            // spaces. These reads are not inside a try block, so any other stored text throws out
            // of the constructor.
            this.enableCheck.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(482), StringResources.GetString(497)));
            this.modeBRadio.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(635), StringResources.GetString(497)));
            this.filterCombo.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(506), StringResources.GetString(535));
            this.prefixCombo.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(542), StringResources.GetString(567));
            this.densityCombo.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(572), StringResources.GetString(3925));
            string text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(650), "");
            if (text == StringResources.GetString(535))
            {
                this.secondCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(681))
            {
                this.secondCombo.SelectedIndex = 1;
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(690), "");
            if (text == StringResources.GetString(535))
            {
                this.firstCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(681))
            {
                this.firstCombo.SelectedIndex = 1;
            }
            try
            {
                // This catch swallows both a value that does not parse as a decimal and one
                // outside the control's Minimum/Maximum. In either case the control keeps its
                // designer value.
                this.minValue.Value = Convert.ToDecimal(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(721), StringResources.GetString(3944)));
            }
            catch
            {
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(750), "");
            if (text == StringResources.GetString(1960))
            {
                this.thresholdCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(1969))
            {
                this.thresholdCombo.SelectedIndex = 1;
            }
            // The separator is passed to Regex.Split as a pattern, so regex metacharacters in it
            // are not matched literally. Each restored entry is removed from mergedListBox so that
            // it appears in only one list. Remove does nothing for an entry that is not there.
            string[] array = Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(918), ""), StringResources.GetString(785));
            foreach (string arg in array)
            {
                this.secondListBox.Items.Add(arg);
                this.mergedListBox.Items.Remove(arg);
            }
            // This list is read after secondListBox and takes from the same mergedListBox. An
            // entry stored under both keys is added to both lists but removed from mergedListBox
            // only once.
            string[] array2 = Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(941), ""), StringResources.GetString(785));
            foreach (string arg2 in array2)
            {
                this.firstListBox.Items.Add(arg2);
                this.mergedListBox.Items.Remove(arg2);
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(788), "");
            // borderCombo and alignCombo map the same three texts to indexes 0, 1 and 2, so their
            // items must stay in that order.
            if (text == StringResources.GetString(567))
            {
                this.borderCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(815))
            {
                this.borderCombo.SelectedIndex = 1;
            }
            else if (text == StringResources.GetString(822))
            {
                this.borderCombo.SelectedIndex = 2;
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(835), "");
            if (text == StringResources.GetString(567))
            {
                this.alignCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(815))
            {
                this.alignCombo.SelectedIndex = 1;
            }
            else if (text == StringResources.GetString(822))
            {
                this.alignCombo.SelectedIndex = 2;
            }
            try
            {
                // As with minValue, a bad or out-of-range stored number leaves the designer value
                // in place.
                this.maxValue.Value = Convert.ToDecimal(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(862), StringResources.GetString(3944)));
            }
            catch
            {
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(887), "");
            if (text == StringResources.GetString(1960))
            {
                this.formatCombo.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(1969))
            {
                this.formatCombo.SelectedIndex = 1;
            }
            // chosenList and tagList both draw their entries out of fourthListBox, in this order.
            string[] array3 = Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(964), ""), StringResources.GetString(785));
            foreach (string arg3 in array3)
            {
                this.chosenList.Items.Add(arg3);
                this.fourthListBox.Items.Remove(arg3);
            }
            string[] array4 = Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(983), ""), StringResources.GetString(785));
            foreach (string arg4 in array4)
            {
                this.tagList.Items.Add(arg4);
                this.fourthListBox.Items.Remove(arg4);
            }
        }

        private void CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// A null selection only shows a message and leaves both lists unchanged. Otherwise the
        /// item goes to the top of the target and is selected there, so the source no longer has a
        /// selection.
        /// </summary>
        private void MoveSelectedItem(ListBox source, ListBox target)
        {
            object obj = source.SelectedItem;
            if (obj == null)
            {
                MessageBox.Show(StringResources.GetString(348));
                return;
            }
            source.Items.Remove(obj);
            target.Items.Insert(0, obj);
            target.SelectedItem = obj;
        }

        /// <summary>
        /// When enableCheck is checked, all four groups are disabled whatever the radio state. When
        /// it is unchecked, modeBRadio being checked enables modeAInnerGroup and modeAGroup and
        /// disables listsGroup and modeBGroup. Being unchecked does the reverse.
        /// </summary>
        private void UpdateGroupStates(object sender, EventArgs e)
        {
            bool enabled;
            if (!this.enableCheck.Checked)
            {
                this.listsGroup.Enabled = (enabled = !this.modeBRadio.Checked);
                this.modeBGroup.Enabled = enabled;
                this.modeAInnerGroup.Enabled = (enabled = this.modeBRadio.Checked);
                this.modeAGroup.Enabled = enabled;
                return;
            }
            this.modeAInnerGroup.Enabled = false;
            this.modeAGroup.Enabled = false;
            this.listsGroup.Enabled = false;
            this.modeBGroup.Enabled = false;
        }
    }
}
