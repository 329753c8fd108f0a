/*
 * A settings dialog whose constructor restores saved choices into its controls, and whose handlers
 * move list entries and switch groups of controls on or off. After InitializeComponent builds the
 * controls, the constructor sets the mode, unit and extra combo boxes to index 0. It then reads
 * each setting through IniFile.ReadIniValue from the file at dataFilePath, always passing resource
 * string 447 as the second argument, and replaces those defaults where the stored text matches a
 * known value. Two sets of left, middle and right lists are filled from stored text, and
 * MoveSelectedItem later moves single entries between lists. UpdateGroupStates sets the Enabled
 * state of four groups from checkBoxAdvanced and radioButtonSecond.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class SearchForm : Form
    {
        /// <summary>
        /// InitializeComponent creates these controls, so the constructor can only touch them after
        /// that call has run.
        /// </summary>
        private Panel panelTop;
        private Panel panelBottom;
        private Panel panelFill;
        private TextBox textBoxInfo;
        private CheckBox checkBoxAdvanced;
        private Button buttonSearch;
        private Button buttonClose;
        private RadioButton radioButtonFirst;
        private RadioButton radioButtonSecond;
        private TabControl tabControl;
        private TabPage tabPage1;
        private GroupBox groupBoxMode1;
        private GroupBox groupBoxModeRight1;
        private ComboBox comboBoxModeRight1;
        private GroupBox groupBoxModeLeft1;
        private ComboBox comboBoxModeLeft1;
        private GroupBox groupBoxLists1;
        private Button buttonRightLower1;
        private Button buttonRightUpper1;
        private Button buttonLeftLower1;
        private Button buttonLeftUpper1;
        private GroupBox groupBoxListRight1;
        private ListBox listBoxRight1;
        private GroupBox groupBoxListMiddle1;
        private ListBox listBoxMiddle1;
        private GroupBox groupBoxListLeft1;
        private ListBox listBoxLeft1;
        private TabPage tabPage2;
        private GroupBox groupBoxLists2;
        private Button buttonRightLower2;
        private Button buttonRightUpper2;
        private Button buttonLeftLower2;
        private Button buttonLeftUpper2;
        private GroupBox groupBoxListRight2;
        private ListBox listBoxRight2;
        private GroupBox groupBoxListMiddle2;
        private ListBox listBoxMiddle2;
        private GroupBox groupBoxListLeft2;
        private ListBox listBoxLeft2;
        private GroupBox groupBoxValue1;
        private ComboBox comboBoxUnit1;
        private Label labelUnit1;
        private Label labelSuffix1;
        private NumericUpDown numericValue1;
        private Label labelValue1;
        private GroupBox groupBoxValue2;
        private ComboBox comboBoxUnit2;
        private Label labelUnit2;
        private Label labelSuffix2;
        private NumericUpDown numericValue2;
        private Label labelValue2;
        private GroupBox groupBoxMode2;
        private GroupBox groupBoxModeRight2;
        private ComboBox comboBoxModeRight2;
        private GroupBox groupBoxModeLeft2;
        private ComboBox comboBoxModeLeft2;
        private GroupBox groupBoxOptions;
        private GroupBox groupBoxRight;
        private ComboBox comboBoxRight;
        private GroupBox groupBoxLeft;
        private ComboBox comboBoxLeft;
        private ComboBox comboBoxRightExtra;
        /// <summary>
        /// The field initializer runs before the constructor body, so the path is ready for the
        /// first read. It joins the per-user application data folder with a file name taken from
        /// the string resources.
        /// </summary>
        private string dataFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResources.GetString(3898));
        private IContainer components = null;

        /// <summary>
        /// tabIndex is passed straight to tabControl.SelectedIndex, so it chooses which page is
        /// shown first.
        /// </summary>
        public SearchForm(int tabIndex)
        {
            this.InitializeComponent();
            this.tabControl.SelectedIndex = tabIndex;
            // The chained assignment sets the innermost control first and passes the same 0
            // outward. Every later mapping that finds no match therefore leaves index 0 in place
            // rather than no selection.
            this.comboBoxModeLeft1.SelectedIndex = (this.comboBoxModeRight1.SelectedIndex = (this.comboBoxUnit1.SelectedIndex = 0));
            this.comboBoxModeLeft2.SelectedIndex = (this.comboBoxModeRight2.SelectedIndex = (this.comboBoxUnit2.SelectedIndex = (this.comboBoxRightExtra.SelectedIndex = 0)));
            // Convert.ToBoolean on a string accepts only true or false text, in any letter case,
            // and throws FormatException for anything else. These two reads are not inside a try,
            // so an unreadable stored value escapes the constructor.
            this.checkBoxAdvanced.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(482), StringResources.GetString(497)));
            this.radioButtonSecond.Checked = Convert.ToBoolean(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(635), StringResources.GetString(497)));
            // These three combo texts are assigned as read, with no check against the items in the
            // list.
            this.comboBoxLeft.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(506), StringResources.GetString(535));
            this.comboBoxRight.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(542), StringResources.GetString(567));
            this.comboBoxRightExtra.Text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(572), StringResources.GetString(3925));
            // The stored text is compared with == against two resource strings, which is ordinal
            // and case-sensitive. A match selects index 0 or 1, and any other text keeps the 0 set
            // earlier.
            string text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(650), "");
            if (text == StringResources.GetString(535))
            {
                this.comboBoxModeLeft1.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(681))
            {
                this.comboBoxModeLeft1.SelectedIndex = 1;
            }
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(690), "");
            if (text == StringResources.GetString(535))
            {
                this.comboBoxModeRight1.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(681))
            {
                this.comboBoxModeRight1.SelectedIndex = 1;
            }
            // Convert.ToDecimal parses with the current culture and throws on text it cannot
            // parse. The NumericUpDown.Value setter throws when the number is outside Minimum to
            // Maximum. The empty catch absorbs both cases, so numericValue1 keeps its designer
            // value.
            try
            {
                this.numericValue1.Value = Convert.ToDecimal(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(721), StringResources.GetString(3944)));
            }
            catch
            {
            }
            // Both unit combos map the same two resource strings to indexes 0 and 1, so their
            // items must stay in that order.
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(750), "");
            if (text == StringResources.GetString(1960))
            {
                this.comboBoxUnit1.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(1969))
            {
                this.comboBoxUnit1.SelectedIndex = 1;
            }
            // The separator is passed to Regex.Split as a pattern, so regex metacharacters in it
            // are not matched literally. Each restored entry is removed from listBoxMiddle1 so that
            // it appears in only one list. Remove does nothing for an entry that is not there.
            // Empty pieces, such as the one split from a list not stored yet, are skipped.
            string[] array = Array.FindAll(Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(918), ""), StringResources.GetString(785)), item => item.Length != 0);
            foreach (string arg in array)
            {
                // Items.Add does not reject duplicates, so an entry stored twice appears twice in
                // listBoxLeft1. Remove deletes only the first equal item from listBoxMiddle1.
                this.listBoxLeft1.Items.Add(arg);
                this.listBoxMiddle1.Items.Remove(arg);
            }
            // This list is read after listBoxLeft1 and takes from the same listBoxMiddle1. An
            // entry stored under both keys is added to both lists but removed from listBoxMiddle1
            // only once.
            string[] array2 = Array.FindAll(Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(941), ""), StringResources.GetString(785)), item => item.Length != 0);
            foreach (string arg2 in array2)
            {
                this.listBoxRight1.Items.Add(arg2);
                this.listBoxMiddle1.Items.Remove(arg2);
            }
            // If the mode text is empty or unknown, comboBoxModeLeft2 keeps index 0.
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(788), "");
            // comboBoxModeLeft2 and comboBoxModeRight2 map the same three texts to indexes 0, 1 and 2, so their
            // items must stay in that order.
            if (text == StringResources.GetString(567))
            {
                this.comboBoxModeLeft2.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(815))
            {
                this.comboBoxModeLeft2.SelectedIndex = 1;
            }
            else if (text == StringResources.GetString(822))
            {
                this.comboBoxModeLeft2.SelectedIndex = 2;
            }
            // This is the same three-way mapping as for comboBoxModeLeft2, read from a different
            // key.
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(835), "");
            if (text == StringResources.GetString(567))
            {
                this.comboBoxModeRight2.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(815))
            {
                this.comboBoxModeRight2.SelectedIndex = 1;
            }
            else if (text == StringResources.GetString(822))
            {
                this.comboBoxModeRight2.SelectedIndex = 2;
            }
            try
            {
                // As with numericValue1, a bad or out-of-range stored number leaves the designer value
                // in place.
                this.numericValue2.Value = Convert.ToDecimal(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(862), StringResources.GetString(3944)));
            }
            catch
            {
            }
            // This repeats the unit mapping used for comboBoxUnit1, applied to comboBoxUnit2.
            text = IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(887), "");
            if (text == StringResources.GetString(1960))
            {
                this.comboBoxUnit2.SelectedIndex = 0;
            }
            else if (text == StringResources.GetString(1969))
            {
                this.comboBoxUnit2.SelectedIndex = 1;
            }
            // listBoxLeft2 and listBoxRight2 both draw their entries out of listBoxMiddle2, in this order.
            string[] array3 = Array.FindAll(Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(964), ""), StringResources.GetString(785)), item => item.Length != 0);
            // Entries that are not in listBoxMiddle2 are still added to listBoxLeft2.
            foreach (string arg3 in array3)
            {
                this.listBoxLeft2.Items.Add(arg3);
                this.listBoxMiddle2.Items.Remove(arg3);
            }
            string[] array4 = Array.FindAll(Regex.Split(IniFile.ReadIniValue(this.dataFilePath, StringResources.GetString(447), StringResources.GetString(983), ""), StringResources.GetString(785)), item => item.Length != 0);
            // Running after the left list, this loop finds any entry that both keys share already
            // gone from listBoxMiddle2, and Remove does nothing in that case.
            foreach (string arg4 in array4)
            {
                this.listBoxRight2.Items.Add(arg4);
                this.listBoxMiddle2.Items.Remove(arg4);
            }
        }

        /// <summary>
        /// The method has the event-handler signature, so it can be attached to an event such as a
        /// button Click. It ignores sender and e.
        /// </summary>
        private void CloseForm(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// It moves the single SelectedItem from source to position 0 of target. With nothing
        /// selected, it shows a message and leaves both lists unchanged. Items.Remove works by
        /// value and deletes the first equal item. For example, if source holds a, b, a and the
        /// last a is selected, the a at index 0 is the one removed.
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
            // Selecting by value picks the first equal item, which is the one just inserted at
            // index 0, so the moved entry ends up highlighted in target.
            target.SelectedItem = obj;
        }

        /// <summary>
        /// When checkBoxAdvanced is checked, all four groups are disabled whatever the radio state. When
        /// it is unchecked, radioButtonSecond being checked enables groupBoxValue1 and groupBoxMode1 and
        /// disables groupBoxLists2 and groupBoxLists1. Being unchecked does the reverse.
        /// </summary>
        private void UpdateGroupStates(object sender, EventArgs e)
        {
            // The method reads only the current control states and not sender or e, so it gives
            // the same result whichever event calls it. The local lets one value be assigned to
            // two groups in a single chained statement.
            bool enabled;
            if (!this.checkBoxAdvanced.Checked)
            {
                // groupBoxLists2 and groupBoxLists1 always receive the opposite of groupBoxValue1
                // and groupBoxMode1, so in this branch exactly one pair is enabled.
                this.groupBoxLists2.Enabled = (enabled = !this.radioButtonSecond.Checked);
                this.groupBoxLists1.Enabled = enabled;
                this.groupBoxValue1.Enabled = (enabled = this.radioButtonSecond.Checked);
                this.groupBoxMode1.Enabled = enabled;
                return;
            }
            this.groupBoxValue1.Enabled = false;
            this.groupBoxMode1.Enabled = false;
            this.groupBoxLists2.Enabled = false;
            this.groupBoxLists1.Enabled = false;
        }
    }
}
