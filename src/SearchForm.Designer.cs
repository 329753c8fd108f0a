using System.Windows.Forms;

namespace Interop
{
	public sealed partial class SearchForm : Form
	{
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SearchForm));
            this.panelTop = new System.Windows.Forms.Panel();
            this.groupBoxOptions = new System.Windows.Forms.GroupBox();
            this.groupBoxRight = new System.Windows.Forms.GroupBox();
            this.comboBoxRight = new System.Windows.Forms.ComboBox();
            this.groupBoxLeft = new System.Windows.Forms.GroupBox();
            this.comboBoxLeft = new System.Windows.Forms.ComboBox();
            this.radioButtonFirst = new System.Windows.Forms.RadioButton();
            this.radioButtonSecond = new System.Windows.Forms.RadioButton();
            this.textBoxInfo = new System.Windows.Forms.TextBox();
            this.checkBoxAdvanced = new System.Windows.Forms.CheckBox();
            this.panelBottom = new System.Windows.Forms.Panel();
            this.buttonSearch = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.panelFill = new System.Windows.Forms.Panel();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBoxValue1 = new System.Windows.Forms.GroupBox();
            this.comboBoxUnit1 = new System.Windows.Forms.ComboBox();
            this.labelUnit1 = new System.Windows.Forms.Label();
            this.labelSuffix1 = new System.Windows.Forms.Label();
            this.numericValue1 = new System.Windows.Forms.NumericUpDown();
            this.labelValue1 = new System.Windows.Forms.Label();
            this.groupBoxMode1 = new System.Windows.Forms.GroupBox();
            this.groupBoxModeRight1 = new System.Windows.Forms.GroupBox();
            this.comboBoxModeRight1 = new System.Windows.Forms.ComboBox();
            this.groupBoxModeLeft1 = new System.Windows.Forms.GroupBox();
            this.comboBoxModeLeft1 = new System.Windows.Forms.ComboBox();
            this.groupBoxLists1 = new System.Windows.Forms.GroupBox();
            this.buttonRightLower1 = new System.Windows.Forms.Button();
            this.buttonRightUpper1 = new System.Windows.Forms.Button();
            this.buttonLeftLower1 = new System.Windows.Forms.Button();
            this.buttonLeftUpper1 = new System.Windows.Forms.Button();
            this.groupBoxListRight1 = new System.Windows.Forms.GroupBox();
            this.listBoxRight1 = new System.Windows.Forms.ListBox();
            this.groupBoxListMiddle1 = new System.Windows.Forms.GroupBox();
            this.listBoxMiddle1 = new System.Windows.Forms.ListBox();
            this.groupBoxListLeft1 = new System.Windows.Forms.GroupBox();
            this.listBoxLeft1 = new System.Windows.Forms.ListBox();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.groupBoxValue2 = new System.Windows.Forms.GroupBox();
            this.comboBoxUnit2 = new System.Windows.Forms.ComboBox();
            this.labelUnit2 = new System.Windows.Forms.Label();
            this.labelSuffix2 = new System.Windows.Forms.Label();
            this.numericValue2 = new System.Windows.Forms.NumericUpDown();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.groupBoxMode2 = new System.Windows.Forms.GroupBox();
            this.groupBoxModeRight2 = new System.Windows.Forms.GroupBox();
            this.comboBoxModeRight2 = new System.Windows.Forms.ComboBox();
            this.groupBoxModeLeft2 = new System.Windows.Forms.GroupBox();
            this.comboBoxModeLeft2 = new System.Windows.Forms.ComboBox();
            this.groupBoxLists2 = new System.Windows.Forms.GroupBox();
            this.buttonRightLower2 = new System.Windows.Forms.Button();
            this.buttonRightUpper2 = new System.Windows.Forms.Button();
            this.buttonLeftLower2 = new System.Windows.Forms.Button();
            this.buttonLeftUpper2 = new System.Windows.Forms.Button();
            this.groupBoxListRight2 = new System.Windows.Forms.GroupBox();
            this.listBoxRight2 = new System.Windows.Forms.ListBox();
            this.groupBoxListMiddle2 = new System.Windows.Forms.GroupBox();
            this.listBoxMiddle2 = new System.Windows.Forms.ListBox();
            this.groupBoxListLeft2 = new System.Windows.Forms.GroupBox();
            this.listBoxLeft2 = new System.Windows.Forms.ListBox();
            this.comboBoxRightExtra = new System.Windows.Forms.ComboBox();
            this.panelTop.SuspendLayout();
            this.groupBoxOptions.SuspendLayout();
            this.groupBoxRight.SuspendLayout();
            this.groupBoxLeft.SuspendLayout();
            this.panelBottom.SuspendLayout();
            this.panelFill.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.groupBoxValue1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue1)).BeginInit();
            this.groupBoxMode1.SuspendLayout();
            this.groupBoxModeRight1.SuspendLayout();
            this.groupBoxModeLeft1.SuspendLayout();
            this.groupBoxLists1.SuspendLayout();
            this.groupBoxListRight1.SuspendLayout();
            this.groupBoxListMiddle1.SuspendLayout();
            this.groupBoxListLeft1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.groupBoxValue2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue2)).BeginInit();
            this.groupBoxMode2.SuspendLayout();
            this.groupBoxModeRight2.SuspendLayout();
            this.groupBoxModeLeft2.SuspendLayout();
            this.groupBoxLists2.SuspendLayout();
            this.groupBoxListRight2.SuspendLayout();
            this.groupBoxListMiddle2.SuspendLayout();
            this.groupBoxListLeft2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelTop
            // 
            this.panelTop.Controls.Add(this.groupBoxOptions);
            this.panelTop.Controls.Add(this.radioButtonFirst);
            this.panelTop.Controls.Add(this.radioButtonSecond);
            this.panelTop.Controls.Add(this.textBoxInfo);
            this.panelTop.Controls.Add(this.checkBoxAdvanced);
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(0, 0);
            this.panelTop.Name = StringResources.GetString(1002);
            this.panelTop.Size = new System.Drawing.Size(315, 178);
            this.panelTop.TabIndex = 0;
            // 
            // groupBoxOptions
            // 
            this.groupBoxOptions.Controls.Add(this.groupBoxRight);
            this.groupBoxOptions.Controls.Add(this.groupBoxLeft);
            this.groupBoxOptions.Location = new System.Drawing.Point(12, 66);
            this.groupBoxOptions.Name = StringResources.GetString(1015);
            this.groupBoxOptions.Size = new System.Drawing.Size(287, 106);
            this.groupBoxOptions.TabIndex = 20;
            this.groupBoxOptions.TabStop = false;
            this.groupBoxOptions.Text = StringResources.GetString(1036);
            // 
            // groupBoxRight
            // 
            this.groupBoxRight.Controls.Add(this.comboBoxRightExtra);
            this.groupBoxRight.Controls.Add(this.comboBoxRight);
            this.groupBoxRight.Location = new System.Drawing.Point(148, 21);
            this.groupBoxRight.Name = StringResources.GetString(1081);
            this.groupBoxRight.Size = new System.Drawing.Size(118, 79);
            this.groupBoxRight.TabIndex = 10;
            this.groupBoxRight.TabStop = false;
            this.groupBoxRight.Text = StringResources.GetString(1102);
            // 
            // comboBoxRight
            // 
            this.comboBoxRight.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRight.FormattingEnabled = true;
            this.comboBoxRight.Items.AddRange(new object[] {
            StringResources.GetString(567),
            StringResources.GetString(815),
            StringResources.GetString(822)});
            this.comboBoxRight.Location = new System.Drawing.Point(7, 19);
            this.comboBoxRight.Name = StringResources.GetString(1113);
            this.comboBoxRight.Size = new System.Drawing.Size(105, 21);
            this.comboBoxRight.TabIndex = 2;
            // 
            // groupBoxLeft
            // 
            this.groupBoxLeft.Controls.Add(this.comboBoxLeft);
            this.groupBoxLeft.Location = new System.Drawing.Point(12, 21);
            this.groupBoxLeft.Name = StringResources.GetString(1144);
            this.groupBoxLeft.Size = new System.Drawing.Size(118, 53);
            this.groupBoxLeft.TabIndex = 8;
            this.groupBoxLeft.TabStop = false;
            this.groupBoxLeft.Text = StringResources.GetString(1165);
            // 
            // comboBoxLeft
            // 
            this.comboBoxLeft.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxLeft.FormattingEnabled = true;
            this.comboBoxLeft.Items.AddRange(new object[] {
            StringResources.GetString(535),
            StringResources.GetString(681)});
            this.comboBoxLeft.Location = new System.Drawing.Point(6, 17);
            this.comboBoxLeft.Name = StringResources.GetString(1180);
            this.comboBoxLeft.Size = new System.Drawing.Size(105, 21);
            this.comboBoxLeft.TabIndex = 1;
            // 
            // radioButtonFirst
            // 
            this.radioButtonFirst.AutoSize = true;
            this.radioButtonFirst.Location = new System.Drawing.Point(637, 31);
            this.radioButtonFirst.Name = StringResources.GetString(1215);
            this.radioButtonFirst.Size = new System.Drawing.Size(153, 17);
            this.radioButtonFirst.TabIndex = 3;
            this.radioButtonFirst.Text = StringResources.GetString(1242);
            this.radioButtonFirst.UseVisualStyleBackColor = true;
            this.radioButtonFirst.Visible = false;
            // 
            // radioButtonSecond
            // 
            this.radioButtonSecond.AutoSize = true;
            this.radioButtonSecond.Checked = true;
            this.radioButtonSecond.Location = new System.Drawing.Point(481, 31);
            this.radioButtonSecond.Name = StringResources.GetString(1299);
            this.radioButtonSecond.Size = new System.Drawing.Size(150, 17);
            this.radioButtonSecond.TabIndex = 2;
            this.radioButtonSecond.TabStop = true;
            this.radioButtonSecond.Text = StringResources.GetString(1318);
            this.radioButtonSecond.UseVisualStyleBackColor = true;
            this.radioButtonSecond.Visible = false;
            this.radioButtonSecond.CheckedChanged += new System.EventHandler(this.UpdateGroupStates);
            // 
            // textBoxInfo
            // 
            this.textBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBoxInfo.Location = new System.Drawing.Point(4, 8);
            this.textBoxInfo.Multiline = true;
            this.textBoxInfo.Name = StringResources.GetString(1375);
            this.textBoxInfo.Size = new System.Drawing.Size(311, 35);
            this.textBoxInfo.TabIndex = 1;
            this.textBoxInfo.Text = StringResources.GetString(1392);
            // 
            // checkBoxAdvanced
            // 
            this.checkBoxAdvanced.AutoSize = true;
            this.checkBoxAdvanced.Location = new System.Drawing.Point(65, 44);
            this.checkBoxAdvanced.Name = StringResources.GetString(1646);
            this.checkBoxAdvanced.Size = new System.Drawing.Size(184, 17);
            this.checkBoxAdvanced.TabIndex = 0;
            this.checkBoxAdvanced.Text = StringResources.GetString(1669);
            this.checkBoxAdvanced.UseVisualStyleBackColor = true;
            this.checkBoxAdvanced.CheckedChanged += new System.EventHandler(this.RefreshControlStates);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.buttonSearch);
            this.panelBottom.Controls.Add(this.buttonClose);
            this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBottom.Location = new System.Drawing.Point(0, 411);
            this.panelBottom.Name = StringResources.GetString(1742);
            this.panelBottom.Size = new System.Drawing.Size(315, 45);
            this.panelBottom.TabIndex = 1;
            // 
            // buttonSearch
            // 
            this.buttonSearch.Location = new System.Drawing.Point(12, 10);
            this.buttonSearch.Name = StringResources.GetString(1755);
            this.buttonSearch.Size = new System.Drawing.Size(144, 23);
            this.buttonSearch.TabIndex = 1;
            this.buttonSearch.Text = StringResources.GetString(1772);
            this.buttonSearch.UseVisualStyleBackColor = true;
            this.buttonSearch.Click += new System.EventHandler(this.WriteSettings);
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(161, 10);
            this.buttonClose.Name = StringResources.GetString(1783);
            this.buttonClose.Size = new System.Drawing.Size(144, 23);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.Text = StringResources.GetString(1814);
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.CloseForm);
            // 
            // panelFill
            // 
            this.panelFill.Controls.Add(this.tabControl);
            this.panelFill.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelFill.Location = new System.Drawing.Point(0, 178);
            this.panelFill.Name = StringResources.GetString(1841);
            this.panelFill.Size = new System.Drawing.Size(315, 233);
            this.panelFill.TabIndex = 2;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = StringResources.GetString(1854);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(315, 233);
            this.tabControl.TabIndex = 0;
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.groupBoxValue1);
            this.tabPage1.Controls.Add(this.groupBoxMode1);
            this.tabPage1.Controls.Add(this.groupBoxLists1);
            this.tabPage1.Location = new System.Drawing.Point(4, 22);
            this.tabPage1.Name = StringResources.GetString(1877);
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(307, 207);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = StringResources.GetString(1894);
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBoxValue1
            // 
            this.groupBoxValue1.Controls.Add(this.comboBoxUnit1);
            this.groupBoxValue1.Controls.Add(this.labelUnit1);
            this.groupBoxValue1.Controls.Add(this.labelSuffix1);
            this.groupBoxValue1.Controls.Add(this.numericValue1);
            this.groupBoxValue1.Controls.Add(this.labelValue1);
            this.groupBoxValue1.Location = new System.Drawing.Point(8, 107);
            this.groupBoxValue1.Name = StringResources.GetString(1939);
            this.groupBoxValue1.Size = new System.Drawing.Size(287, 90);
            this.groupBoxValue1.TabIndex = 20;
            this.groupBoxValue1.TabStop = false;
            this.groupBoxValue1.Text = StringResources.GetString(1318);
            // 
            // comboBoxUnit1
            // 
            this.comboBoxUnit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit1.FormattingEnabled = true;
            this.comboBoxUnit1.Items.AddRange(new object[] {
            StringResources.GetString(1960),
            StringResources.GetString(1969)});
            this.comboBoxUnit1.Location = new System.Drawing.Point(141, 52);
            this.comboBoxUnit1.Name = StringResources.GetString(1978);
            this.comboBoxUnit1.Size = new System.Drawing.Size(75, 21);
            this.comboBoxUnit1.TabIndex = 4;
            // 
            // labelUnit1
            // 
            this.labelUnit1.AutoSize = true;
            this.labelUnit1.Location = new System.Drawing.Point(38, 55);
            this.labelUnit1.Name = StringResources.GetString(2019);
            this.labelUnit1.Size = new System.Drawing.Size(97, 13);
            this.labelUnit1.TabIndex = 3;
            this.labelUnit1.Text = StringResources.GetString(2032);
            // 
            // labelSuffix1
            // 
            this.labelSuffix1.AutoSize = true;
            this.labelSuffix1.Location = new System.Drawing.Point(219, 30);
            this.labelSuffix1.Name = StringResources.GetString(2073);
            this.labelSuffix1.Size = new System.Drawing.Size(23, 13);
            this.labelSuffix1.TabIndex = 2;
            this.labelSuffix1.Text = StringResources.GetString(2086);
            // 
            // numericValue1
            // 
            this.numericValue1.DecimalPlaces = 2;
            this.numericValue1.Location = new System.Drawing.Point(141, 27);
            this.numericValue1.Maximum = new decimal(new int[] {
            110000,
            0,
            0,
            0});
            this.numericValue1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericValue1.Name = StringResources.GetString(2091);
            this.numericValue1.Size = new System.Drawing.Size(75, 20);
            this.numericValue1.TabIndex = 1;
            this.numericValue1.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            // 
            // labelValue1
            // 
            this.labelValue1.AutoSize = true;
            this.labelValue1.Location = new System.Drawing.Point(38, 27);
            this.labelValue1.Name = StringResources.GetString(2126);
            this.labelValue1.Size = new System.Drawing.Size(96, 13);
            this.labelValue1.TabIndex = 0;
            this.labelValue1.Text = StringResources.GetString(2139);
            // 
            // groupBoxMode1
            // 
            this.groupBoxMode1.Controls.Add(this.groupBoxModeRight1);
            this.groupBoxMode1.Controls.Add(this.groupBoxModeLeft1);
            this.groupBoxMode1.Location = new System.Drawing.Point(8, 11);
            this.groupBoxMode1.Name = StringResources.GetString(2180);
            this.groupBoxMode1.Size = new System.Drawing.Size(287, 90);
            this.groupBoxMode1.TabIndex = 19;
            this.groupBoxMode1.TabStop = false;
            this.groupBoxMode1.Text = StringResources.GetString(2199);
            // 
            // groupBoxModeRight1
            // 
            this.groupBoxModeRight1.Controls.Add(this.comboBoxModeRight1);
            this.groupBoxModeRight1.Location = new System.Drawing.Point(148, 21);
            this.groupBoxModeRight1.Name = StringResources.GetString(2228);
            this.groupBoxModeRight1.Size = new System.Drawing.Size(118, 53);
            this.groupBoxModeRight1.TabIndex = 10;
            this.groupBoxModeRight1.TabStop = false;
            this.groupBoxModeRight1.Text = StringResources.GetString(2249);
            // 
            // comboBoxModeRight1
            // 
            this.comboBoxModeRight1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeRight1.FormattingEnabled = true;
            this.comboBoxModeRight1.Items.AddRange(new object[] {
            StringResources.GetString(567),
            StringResources.GetString(815)});
            this.comboBoxModeRight1.Location = new System.Drawing.Point(7, 19);
            this.comboBoxModeRight1.Name = StringResources.GetString(2260);
            this.comboBoxModeRight1.Size = new System.Drawing.Size(105, 21);
            this.comboBoxModeRight1.TabIndex = 2;
            // 
            // groupBoxModeLeft1
            // 
            this.groupBoxModeLeft1.Controls.Add(this.comboBoxModeLeft1);
            this.groupBoxModeLeft1.Location = new System.Drawing.Point(12, 21);
            this.groupBoxModeLeft1.Name = StringResources.GetString(2297);
            this.groupBoxModeLeft1.Size = new System.Drawing.Size(118, 53);
            this.groupBoxModeLeft1.TabIndex = 8;
            this.groupBoxModeLeft1.TabStop = false;
            this.groupBoxModeLeft1.Text = StringResources.GetString(2318);
            // 
            // comboBoxModeLeft1
            // 
            this.comboBoxModeLeft1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeLeft1.FormattingEnabled = true;
            this.comboBoxModeLeft1.Items.AddRange(new object[] {
            StringResources.GetString(567),
            StringResources.GetString(815)});
            this.comboBoxModeLeft1.Location = new System.Drawing.Point(6, 17);
            this.comboBoxModeLeft1.Name = StringResources.GetString(2329);
            this.comboBoxModeLeft1.Size = new System.Drawing.Size(105, 21);
            this.comboBoxModeLeft1.TabIndex = 1;
            // 
            // groupBoxLists1
            // 
            this.groupBoxLists1.Controls.Add(this.buttonRightLower1);
            this.groupBoxLists1.Controls.Add(this.buttonRightUpper1);
            this.groupBoxLists1.Controls.Add(this.buttonLeftLower1);
            this.groupBoxLists1.Controls.Add(this.buttonLeftUpper1);
            this.groupBoxLists1.Controls.Add(this.groupBoxListRight1);
            this.groupBoxLists1.Controls.Add(this.groupBoxListMiddle1);
            this.groupBoxLists1.Controls.Add(this.groupBoxListLeft1);
            this.groupBoxLists1.Enabled = false;
            this.groupBoxLists1.Location = new System.Drawing.Point(315, 16);
            this.groupBoxLists1.Name = StringResources.GetString(2366);
            this.groupBoxLists1.Size = new System.Drawing.Size(484, 186);
            this.groupBoxLists1.TabIndex = 17;
            this.groupBoxLists1.TabStop = false;
            this.groupBoxLists1.Text = StringResources.GetString(1242);
            this.groupBoxLists1.Visible = false;
            // 
            // buttonRightLower1
            // 
            this.buttonRightLower1.Location = new System.Drawing.Point(300, 108);
            this.buttonRightLower1.Name = StringResources.GetString(2385);
            this.buttonRightLower1.Size = new System.Drawing.Size(26, 23);
            this.buttonRightLower1.TabIndex = 14;
            this.buttonRightLower1.Text = StringResources.GetString(2426);
            this.buttonRightLower1.UseVisualStyleBackColor = true;
            this.buttonRightLower1.Click += new System.EventHandler(this.OnPrimaryToTransferClick);
            // 
            // buttonRightUpper1
            // 
            this.buttonRightUpper1.Location = new System.Drawing.Point(300, 79);
            this.buttonRightUpper1.Name = StringResources.GetString(2429);
            this.buttonRightUpper1.Size = new System.Drawing.Size(26, 23);
            this.buttonRightUpper1.TabIndex = 13;
            this.buttonRightUpper1.Text = StringResources.GetString(2464);
            this.buttonRightUpper1.UseVisualStyleBackColor = true;
            this.buttonRightUpper1.Click += new System.EventHandler(this.OnTransferToPrimaryClick);
            // 
            // buttonLeftLower1
            // 
            this.buttonLeftLower1.Location = new System.Drawing.Point(162, 108);
            this.buttonLeftLower1.Name = StringResources.GetString(2467);
            this.buttonLeftLower1.Size = new System.Drawing.Size(26, 23);
            this.buttonLeftLower1.TabIndex = 12;
            this.buttonLeftLower1.Text = StringResources.GetString(2464);
            this.buttonLeftLower1.UseVisualStyleBackColor = true;
            this.buttonLeftLower1.Click += new System.EventHandler(this.OnSecondaryToTransferClick);
            // 
            // buttonLeftUpper1
            // 
            this.buttonLeftUpper1.Location = new System.Drawing.Point(162, 79);
            this.buttonLeftUpper1.Name = StringResources.GetString(2508);
            this.buttonLeftUpper1.Size = new System.Drawing.Size(26, 23);
            this.buttonLeftUpper1.TabIndex = 11;
            this.buttonLeftUpper1.Text = StringResources.GetString(2426);
            this.buttonLeftUpper1.UseVisualStyleBackColor = true;
            this.buttonLeftUpper1.Click += new System.EventHandler(this.OnTransferToSecondaryClick);
            // 
            // groupBoxListRight1
            // 
            this.groupBoxListRight1.Controls.Add(this.listBoxRight1);
            this.groupBoxListRight1.Location = new System.Drawing.Point(333, 20);
            this.groupBoxListRight1.Name = StringResources.GetString(2543);
            this.groupBoxListRight1.Size = new System.Drawing.Size(118, 149);
            this.groupBoxListRight1.TabIndex = 10;
            this.groupBoxListRight1.TabStop = false;
            this.groupBoxListRight1.Text = StringResources.GetString(2249);
            // 
            // listBoxRight1
            // 
            this.listBoxRight1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxRight1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxRight1.FormattingEnabled = true;
            this.listBoxRight1.Location = new System.Drawing.Point(3, 16);
            this.listBoxRight1.Name = StringResources.GetString(2562);
            this.listBoxRight1.Size = new System.Drawing.Size(112, 130);
            this.listBoxRight1.TabIndex = 1;
            // 
            // groupBoxListMiddle1
            // 
            this.groupBoxListMiddle1.Controls.Add(this.listBoxMiddle1);
            this.groupBoxListMiddle1.Location = new System.Drawing.Point(194, 20);
            this.groupBoxListMiddle1.Name = StringResources.GetString(2593);
            this.groupBoxListMiddle1.Size = new System.Drawing.Size(100, 149);
            this.groupBoxListMiddle1.TabIndex = 9;
            this.groupBoxListMiddle1.TabStop = false;
            this.groupBoxListMiddle1.Text = StringResources.GetString(2612);
            // 
            // listBoxMiddle1
            // 
            this.listBoxMiddle1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxMiddle1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMiddle1.FormattingEnabled = true;
            this.listBoxMiddle1.Items.AddRange(new object[] {
            StringResources.GetString(2629),
            StringResources.GetString(2634),
            StringResources.GetString(2639),
            StringResources.GetString(2644),
            StringResources.GetString(2649),
            StringResources.GetString(2654),
            StringResources.GetString(2659),
            StringResources.GetString(2664),
            StringResources.GetString(2669),
            StringResources.GetString(2674),
            StringResources.GetString(2679),
            StringResources.GetString(2684),
            StringResources.GetString(2689),
            StringResources.GetString(2694),
            StringResources.GetString(2699),
            StringResources.GetString(2704),
            StringResources.GetString(2719),
            StringResources.GetString(2732),
            StringResources.GetString(2749),
            StringResources.GetString(2762),
            StringResources.GetString(2779),
            StringResources.GetString(2784),
            StringResources.GetString(2789),
            StringResources.GetString(2794),
            StringResources.GetString(2799),
            StringResources.GetString(2806),
            StringResources.GetString(2811),
            StringResources.GetString(2816),
            StringResources.GetString(2821),
            StringResources.GetString(2826),
            StringResources.GetString(2831),
            StringResources.GetString(2838),
            StringResources.GetString(2845),
            StringResources.GetString(2850),
            StringResources.GetString(2855),
            StringResources.GetString(2864),
            StringResources.GetString(2869),
            StringResources.GetString(2876),
            StringResources.GetString(2881),
            StringResources.GetString(2888),
            StringResources.GetString(2893),
            StringResources.GetString(2900),
            StringResources.GetString(2907),
            StringResources.GetString(2914),
            StringResources.GetString(2921),
            StringResources.GetString(2928),
            StringResources.GetString(2935),
            StringResources.GetString(2944),
            StringResources.GetString(2949),
            StringResources.GetString(2956),
            StringResources.GetString(2965),
            StringResources.GetString(2972),
            StringResources.GetString(2981),
            StringResources.GetString(2988),
            StringResources.GetString(2995),
            StringResources.GetString(3002),
            StringResources.GetString(3011),
            StringResources.GetString(3018)});
            this.listBoxMiddle1.Location = new System.Drawing.Point(3, 16);
            this.listBoxMiddle1.Name = StringResources.GetString(3029);
            this.listBoxMiddle1.Size = new System.Drawing.Size(94, 130);
            this.listBoxMiddle1.TabIndex = 1;
            // 
            // groupBoxListLeft1
            // 
            this.groupBoxListLeft1.Controls.Add(this.listBoxLeft1);
            this.groupBoxListLeft1.Location = new System.Drawing.Point(38, 20);
            this.groupBoxListLeft1.Name = StringResources.GetString(3068);
            this.groupBoxListLeft1.Size = new System.Drawing.Size(118, 149);
            this.groupBoxListLeft1.TabIndex = 8;
            this.groupBoxListLeft1.TabStop = false;
            this.groupBoxListLeft1.Text = StringResources.GetString(2318);
            // 
            // listBoxLeft1
            // 
            this.listBoxLeft1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxLeft1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLeft1.FormattingEnabled = true;
            this.listBoxLeft1.Location = new System.Drawing.Point(3, 16);
            this.listBoxLeft1.Name = StringResources.GetString(3087);
            this.listBoxLeft1.Size = new System.Drawing.Size(112, 130);
            this.listBoxLeft1.TabIndex = 0;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.groupBoxValue2);
            this.tabPage2.Controls.Add(this.groupBoxMode2);
            this.tabPage2.Controls.Add(this.groupBoxLists2);
            this.tabPage2.Location = new System.Drawing.Point(4, 22);
            this.tabPage2.Name = StringResources.GetString(3118);
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(307, 223);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = StringResources.GetString(3135);
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // groupBoxValue2
            // 
            this.groupBoxValue2.Controls.Add(this.comboBoxUnit2);
            this.groupBoxValue2.Controls.Add(this.labelUnit2);
            this.groupBoxValue2.Controls.Add(this.labelSuffix2);
            this.groupBoxValue2.Controls.Add(this.numericValue2);
            this.groupBoxValue2.Controls.Add(this.labelValue2);
            this.groupBoxValue2.Location = new System.Drawing.Point(8, 112);
            this.groupBoxValue2.Name = StringResources.GetString(3174);
            this.groupBoxValue2.Size = new System.Drawing.Size(287, 90);
            this.groupBoxValue2.TabIndex = 22;
            this.groupBoxValue2.TabStop = false;
            this.groupBoxValue2.Text = StringResources.GetString(1318);
            // 
            // comboBoxUnit2
            // 
            this.comboBoxUnit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxUnit2.FormattingEnabled = true;
            this.comboBoxUnit2.Items.AddRange(new object[] {
            StringResources.GetString(1960),
            StringResources.GetString(1969)});
            this.comboBoxUnit2.Location = new System.Drawing.Point(141, 52);
            this.comboBoxUnit2.Name = StringResources.GetString(3195);
            this.comboBoxUnit2.Size = new System.Drawing.Size(75, 21);
            this.comboBoxUnit2.TabIndex = 4;
            // 
            // labelUnit2
            // 
            this.labelUnit2.AutoSize = true;
            this.labelUnit2.Location = new System.Drawing.Point(38, 55);
            this.labelUnit2.Name = StringResources.GetString(3232);
            this.labelUnit2.Size = new System.Drawing.Size(97, 13);
            this.labelUnit2.TabIndex = 3;
            this.labelUnit2.Text = StringResources.GetString(2032);
            // 
            // labelSuffix2
            // 
            this.labelSuffix2.AutoSize = true;
            this.labelSuffix2.Location = new System.Drawing.Point(219, 30);
            this.labelSuffix2.Name = StringResources.GetString(3245);
            this.labelSuffix2.Size = new System.Drawing.Size(23, 13);
            this.labelSuffix2.TabIndex = 2;
            this.labelSuffix2.Text = StringResources.GetString(2086);
            // 
            // numericValue2
            // 
            this.numericValue2.DecimalPlaces = 2;
            this.numericValue2.Location = new System.Drawing.Point(141, 27);
            this.numericValue2.Maximum = new decimal(new int[] {
            110000,
            0,
            0,
            0});
            this.numericValue2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.numericValue2.Name = StringResources.GetString(3258);
            this.numericValue2.Size = new System.Drawing.Size(75, 20);
            this.numericValue2.TabIndex = 1;
            this.numericValue2.Value = new decimal(new int[] {
            700,
            0,
            0,
            0});
            // 
            // labelValue2
            // 
            this.labelValue2.AutoSize = true;
            this.labelValue2.Location = new System.Drawing.Point(38, 27);
            this.labelValue2.Name = StringResources.GetString(3289);
            this.labelValue2.Size = new System.Drawing.Size(96, 13);
            this.labelValue2.TabIndex = 0;
            this.labelValue2.Text = StringResources.GetString(2139);
            // 
            // groupBoxMode2
            // 
            this.groupBoxMode2.Controls.Add(this.groupBoxModeRight2);
            this.groupBoxMode2.Controls.Add(this.groupBoxModeLeft2);
            this.groupBoxMode2.Location = new System.Drawing.Point(8, 16);
            this.groupBoxMode2.Name = StringResources.GetString(3302);
            this.groupBoxMode2.Size = new System.Drawing.Size(287, 90);
            this.groupBoxMode2.TabIndex = 21;
            this.groupBoxMode2.TabStop = false;
            this.groupBoxMode2.Text = StringResources.GetString(2199);
            // 
            // groupBoxModeRight2
            // 
            this.groupBoxModeRight2.Controls.Add(this.comboBoxModeRight2);
            this.groupBoxModeRight2.Location = new System.Drawing.Point(148, 21);
            this.groupBoxModeRight2.Name = StringResources.GetString(3323);
            this.groupBoxModeRight2.Size = new System.Drawing.Size(118, 53);
            this.groupBoxModeRight2.TabIndex = 10;
            this.groupBoxModeRight2.TabStop = false;
            this.groupBoxModeRight2.Text = StringResources.GetString(2249);
            // 
            // comboBoxModeRight2
            // 
            this.comboBoxModeRight2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeRight2.FormattingEnabled = true;
            this.comboBoxModeRight2.Items.AddRange(new object[] {
            StringResources.GetString(567),
            StringResources.GetString(815),
            StringResources.GetString(822)});
            this.comboBoxModeRight2.Location = new System.Drawing.Point(7, 19);
            this.comboBoxModeRight2.Name = StringResources.GetString(3344);
            this.comboBoxModeRight2.Size = new System.Drawing.Size(105, 21);
            this.comboBoxModeRight2.TabIndex = 2;
            // 
            // groupBoxModeLeft2
            // 
            this.groupBoxModeLeft2.Controls.Add(this.comboBoxModeLeft2);
            this.groupBoxModeLeft2.Location = new System.Drawing.Point(12, 21);
            this.groupBoxModeLeft2.Name = StringResources.GetString(3377);
            this.groupBoxModeLeft2.Size = new System.Drawing.Size(118, 53);
            this.groupBoxModeLeft2.TabIndex = 8;
            this.groupBoxModeLeft2.TabStop = false;
            this.groupBoxModeLeft2.Text = StringResources.GetString(2318);
            // 
            // comboBoxModeLeft2
            // 
            this.comboBoxModeLeft2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxModeLeft2.FormattingEnabled = true;
            this.comboBoxModeLeft2.Items.AddRange(new object[] {
            StringResources.GetString(567),
            StringResources.GetString(815),
            StringResources.GetString(822)});
            this.comboBoxModeLeft2.Location = new System.Drawing.Point(6, 17);
            this.comboBoxModeLeft2.Name = StringResources.GetString(3398);
            this.comboBoxModeLeft2.Size = new System.Drawing.Size(105, 21);
            this.comboBoxModeLeft2.TabIndex = 1;
            // 
            // groupBoxLists2
            // 
            this.groupBoxLists2.Controls.Add(this.buttonRightLower2);
            this.groupBoxLists2.Controls.Add(this.buttonRightUpper2);
            this.groupBoxLists2.Controls.Add(this.buttonLeftLower2);
            this.groupBoxLists2.Controls.Add(this.buttonLeftUpper2);
            this.groupBoxLists2.Controls.Add(this.groupBoxListRight2);
            this.groupBoxLists2.Controls.Add(this.groupBoxListMiddle2);
            this.groupBoxLists2.Controls.Add(this.groupBoxListLeft2);
            this.groupBoxLists2.Enabled = false;
            this.groupBoxLists2.Location = new System.Drawing.Point(315, 16);
            this.groupBoxLists2.Name = StringResources.GetString(3431);
            this.groupBoxLists2.Size = new System.Drawing.Size(484, 185);
            this.groupBoxLists2.TabIndex = 19;
            this.groupBoxLists2.TabStop = false;
            this.groupBoxLists2.Text = StringResources.GetString(1242);
            this.groupBoxLists2.Visible = false;
            // 
            // buttonRightLower2
            // 
            this.buttonRightLower2.Location = new System.Drawing.Point(300, 99);
            this.buttonRightLower2.Name = StringResources.GetString(3450);
            this.buttonRightLower2.Size = new System.Drawing.Size(26, 23);
            this.buttonRightLower2.TabIndex = 14;
            this.buttonRightLower2.Text = StringResources.GetString(2426);
            this.buttonRightLower2.UseVisualStyleBackColor = true;
            this.buttonRightLower2.Click += new System.EventHandler(this.OnTagToPickClick);
            // 
            // buttonRightUpper2
            // 
            this.buttonRightUpper2.Location = new System.Drawing.Point(300, 70);
            this.buttonRightUpper2.Name = StringResources.GetString(3487);
            this.buttonRightUpper2.Size = new System.Drawing.Size(26, 23);
            this.buttonRightUpper2.TabIndex = 13;
            this.buttonRightUpper2.Text = StringResources.GetString(2464);
            this.buttonRightUpper2.UseVisualStyleBackColor = true;
            this.buttonRightUpper2.Click += new System.EventHandler(this.OnPickToTagClick);
            // 
            // buttonLeftLower2
            // 
            this.buttonLeftLower2.Location = new System.Drawing.Point(162, 99);
            this.buttonLeftLower2.Name = StringResources.GetString(3518);
            this.buttonLeftLower2.Size = new System.Drawing.Size(26, 23);
            this.buttonLeftLower2.TabIndex = 12;
            this.buttonLeftLower2.Text = StringResources.GetString(2464);
            this.buttonLeftLower2.UseVisualStyleBackColor = true;
            this.buttonLeftLower2.Click += new System.EventHandler(this.OnChosenToPickClick);
            // 
            // buttonLeftUpper2
            // 
            this.buttonLeftUpper2.Location = new System.Drawing.Point(162, 70);
            this.buttonLeftUpper2.Name = StringResources.GetString(3555);
            this.buttonLeftUpper2.Size = new System.Drawing.Size(26, 23);
            this.buttonLeftUpper2.TabIndex = 11;
            this.buttonLeftUpper2.Text = StringResources.GetString(2426);
            this.buttonLeftUpper2.UseVisualStyleBackColor = true;
            this.buttonLeftUpper2.Click += new System.EventHandler(this.OnPickToChosenClick);
            // 
            // groupBoxListRight2
            // 
            this.groupBoxListRight2.Controls.Add(this.listBoxRight2);
            this.groupBoxListRight2.Location = new System.Drawing.Point(332, 20);
            this.groupBoxListRight2.Name = StringResources.GetString(3586);
            this.groupBoxListRight2.Size = new System.Drawing.Size(118, 149);
            this.groupBoxListRight2.TabIndex = 10;
            this.groupBoxListRight2.TabStop = false;
            this.groupBoxListRight2.Text = StringResources.GetString(2249);
            // 
            // listBoxRight2
            // 
            this.listBoxRight2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxRight2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxRight2.FormattingEnabled = true;
            this.listBoxRight2.Location = new System.Drawing.Point(3, 16);
            this.listBoxRight2.Name = StringResources.GetString(3605);
            this.listBoxRight2.Size = new System.Drawing.Size(112, 130);
            this.listBoxRight2.TabIndex = 1;
            // 
            // groupBoxListMiddle2
            // 
            this.groupBoxListMiddle2.Controls.Add(this.listBoxMiddle2);
            this.groupBoxListMiddle2.Location = new System.Drawing.Point(193, 20);
            this.groupBoxListMiddle2.Name = StringResources.GetString(3632);
            this.groupBoxListMiddle2.Size = new System.Drawing.Size(100, 149);
            this.groupBoxListMiddle2.TabIndex = 9;
            this.groupBoxListMiddle2.TabStop = false;
            this.groupBoxListMiddle2.Text = StringResources.GetString(2612);
            // 
            // listBoxMiddle2
            // 
            this.listBoxMiddle2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxMiddle2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxMiddle2.FormattingEnabled = true;
            this.listBoxMiddle2.Items.AddRange(new object[] {
            StringResources.GetString(2629),
            StringResources.GetString(2634),
            StringResources.GetString(2639),
            StringResources.GetString(2644),
            StringResources.GetString(2649),
            StringResources.GetString(2654),
            StringResources.GetString(2659),
            StringResources.GetString(2664),
            StringResources.GetString(2669),
            StringResources.GetString(2674),
            StringResources.GetString(2679),
            StringResources.GetString(2684),
            StringResources.GetString(2689),
            StringResources.GetString(2694),
            StringResources.GetString(2699),
            StringResources.GetString(2704),
            StringResources.GetString(2719),
            StringResources.GetString(2732),
            StringResources.GetString(2749),
            StringResources.GetString(2762),
            StringResources.GetString(2779),
            StringResources.GetString(2784),
            StringResources.GetString(2789),
            StringResources.GetString(2794),
            StringResources.GetString(2799),
            StringResources.GetString(2806),
            StringResources.GetString(2811),
            StringResources.GetString(2816),
            StringResources.GetString(2821),
            StringResources.GetString(2826),
            StringResources.GetString(2831),
            StringResources.GetString(2838),
            StringResources.GetString(2845),
            StringResources.GetString(2850),
            StringResources.GetString(2855),
            StringResources.GetString(2864),
            StringResources.GetString(2869),
            StringResources.GetString(2876),
            StringResources.GetString(2881),
            StringResources.GetString(2888),
            StringResources.GetString(2893),
            StringResources.GetString(2900),
            StringResources.GetString(2907),
            StringResources.GetString(2914),
            StringResources.GetString(2921),
            StringResources.GetString(2928),
            StringResources.GetString(2935),
            StringResources.GetString(2944),
            StringResources.GetString(2949),
            StringResources.GetString(2956),
            StringResources.GetString(2965),
            StringResources.GetString(2972),
            StringResources.GetString(2981),
            StringResources.GetString(2988),
            StringResources.GetString(2995),
            StringResources.GetString(3002),
            StringResources.GetString(3011),
            StringResources.GetString(3018)});
            this.listBoxMiddle2.Location = new System.Drawing.Point(3, 16);
            this.listBoxMiddle2.Name = StringResources.GetString(3651);
            this.listBoxMiddle2.Size = new System.Drawing.Size(94, 130);
            this.listBoxMiddle2.TabIndex = 1;
            // 
            // groupBoxListLeft2
            // 
            this.groupBoxListLeft2.Controls.Add(this.listBoxLeft2);
            this.groupBoxListLeft2.Location = new System.Drawing.Point(37, 20);
            this.groupBoxListLeft2.Name = StringResources.GetString(3686);
            this.groupBoxListLeft2.Size = new System.Drawing.Size(118, 149);
            this.groupBoxListLeft2.TabIndex = 8;
            this.groupBoxListLeft2.TabStop = false;
            this.groupBoxListLeft2.Text = StringResources.GetString(2318);
            // 
            // listBoxLeft2
            // 
            this.listBoxLeft2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listBoxLeft2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listBoxLeft2.FormattingEnabled = true;
            this.listBoxLeft2.Location = new System.Drawing.Point(3, 16);
            this.listBoxLeft2.Name = StringResources.GetString(3705);
            this.listBoxLeft2.Size = new System.Drawing.Size(112, 130);
            this.listBoxLeft2.TabIndex = 1;
            // 
            // comboBoxRightExtra
            // 
            this.comboBoxRightExtra.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRightExtra.FormattingEnabled = true;
            this.comboBoxRightExtra.Items.AddRange(new object[] {
            StringResources.GetString(605),
            StringResources.GetString(3732),
            StringResources.GetString(3751)});
            this.comboBoxRightExtra.Location = new System.Drawing.Point(7, 50);
            this.comboBoxRightExtra.Name = StringResources.GetString(3770);
            this.comboBoxRightExtra.Size = new System.Drawing.Size(105, 21);
            this.comboBoxRightExtra.TabIndex = 3;
            // 
            // SearchForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(315, 456);
            this.ControlBox = false;
            this.Controls.Add(this.panelFill);
            this.Controls.Add(this.panelBottom);
            this.Controls.Add(this.panelTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringResources.GetString(3809))));
            this.Name = StringResources.GetString(3830);
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = StringResources.GetString(3849);
            this.panelTop.ResumeLayout(false);
            this.panelTop.PerformLayout();
            this.groupBoxOptions.ResumeLayout(false);
            this.groupBoxRight.ResumeLayout(false);
            this.groupBoxLeft.ResumeLayout(false);
            this.panelBottom.ResumeLayout(false);
            this.panelFill.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.groupBoxValue1.ResumeLayout(false);
            this.groupBoxValue1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue1)).EndInit();
            this.groupBoxMode1.ResumeLayout(false);
            this.groupBoxModeRight1.ResumeLayout(false);
            this.groupBoxModeLeft1.ResumeLayout(false);
            this.groupBoxLists1.ResumeLayout(false);
            this.groupBoxListRight1.ResumeLayout(false);
            this.groupBoxListMiddle1.ResumeLayout(false);
            this.groupBoxListLeft1.ResumeLayout(false);
            this.tabPage2.ResumeLayout(false);
            this.groupBoxValue2.ResumeLayout(false);
            this.groupBoxValue2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericValue2)).EndInit();
            this.groupBoxMode2.ResumeLayout(false);
            this.groupBoxModeRight2.ResumeLayout(false);
            this.groupBoxModeLeft2.ResumeLayout(false);
            this.groupBoxLists2.ResumeLayout(false);
            this.groupBoxListRight2.ResumeLayout(false);
            this.groupBoxListMiddle2.ResumeLayout(false);
            this.groupBoxListLeft2.ResumeLayout(false);
            this.ResumeLayout(false);

		}
    }
}
