namespace Interop
{
    public sealed partial class DicomTagGridControl : System.Windows.Forms.UserControl
    {
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DicomTagGridControl));
            this.mainSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.headerSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.PageSelector = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.pageLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.pageFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.pageHeaderLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.titleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.HostBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.urlLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.AeTitleBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.pageNumberLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.PortBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.addPageButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.removePageButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.studiesSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.ArchiveGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.archiveCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.archiveColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn7 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.archiveColumn8 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.studiesButtonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.studiesHintLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.moveStudiesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkStudiesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.queryFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
            this.queryHeaderLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.portLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.patientIdTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.hostLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.patientNameTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.filterLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.filterTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.aeTitleLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.studyIdTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            this.fromDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.fromDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.toDateLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.toDatePicker = new ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker();
            this.queryButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.seriesSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.SelectionGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.selectionCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.selectionColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectionColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectionColumn3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectionColumn4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectionColumn5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.selectionColumn6 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.seriesButtonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.seriesHintLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.moveSeriesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkSeriesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.imagesSplitContainer = new ComponentFactory.Krypton.Toolkit.KryptonSplitContainer();
            this.ReviewGrid = new ComponentFactory.Krypton.Toolkit.KryptonDataGridView();
            this.reviewCheckColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.reviewColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reviewColumn2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.imagesButtonPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.imagesHintLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.moveImagesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.checkImagesButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.detailsTextBox = new ComponentFactory.Krypton.Toolkit.KryptonTextBox();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).BeginInit();
            this.mainSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).BeginInit();
            this.mainSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer.Panel1)).BeginInit();
            this.headerSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer.Panel2)).BeginInit();
            this.headerSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PageSelector)).BeginInit();
            this.pageFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer.Panel1)).BeginInit();
            this.studiesSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer.Panel2)).BeginInit();
            this.studiesSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.studiesButtonPanel)).BeginInit();
            this.studiesButtonPanel.SuspendLayout();
            this.queryFlowPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer.Panel1)).BeginInit();
            this.seriesSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer.Panel2)).BeginInit();
            this.seriesSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesButtonPanel)).BeginInit();
            this.seriesButtonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer.Panel1)).BeginInit();
            this.imagesSplitContainer.Panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer.Panel2)).BeginInit();
            this.imagesSplitContainer.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesButtonPanel)).BeginInit();
            this.imagesButtonPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainSplitContainer
            // 
            this.mainSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.mainSplitContainer.Name = StringResources.GetString(28949);
            this.mainSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.mainSplitContainer.Panel1.Controls.Add(this.headerSplitContainer);
            this.mainSplitContainer.Panel2.Controls.Add(this.studiesSplitContainer);
            this.mainSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.mainSplitContainer.Size = new System.Drawing.Size(578, 634);
            this.mainSplitContainer.SplitterDistance = 73;
            this.mainSplitContainer.TabIndex = 0;
            // 
            // headerSplitContainer
            // 
            this.headerSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.headerSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.headerSplitContainer.Name = StringResources.GetString(28980);
            this.headerSplitContainer.Panel1.Controls.Add(this.PageSelector);
            this.headerSplitContainer.Panel1.Controls.Add(this.pageLabel);
            this.headerSplitContainer.Panel2.Controls.Add(this.pageFlowPanel);
            this.headerSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.headerSplitContainer.Size = new System.Drawing.Size(578, 73);
            this.headerSplitContainer.SplitterDistance = 232;
            this.headerSplitContainer.TabIndex = 1;
            // 
            // PageSelector
            // 
            this.PageSelector.Dock = System.Windows.Forms.DockStyle.Top;
            this.PageSelector.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PageSelector.DropDownWidth = 232;
            this.PageSelector.FormattingEnabled = true;
            this.PageSelector.Location = new System.Drawing.Point(0, 20);
            this.PageSelector.Name = StringResources.GetString(29011);
            this.PageSelector.Size = new System.Drawing.Size(232, 21);
            this.PageSelector.TabIndex = 2;
            this.PageSelector.SelectedIndexChanged += new System.EventHandler(this.ClearAllGrids);
            // 
            // pageLabel
            // 
            this.pageLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.pageLabel.Location = new System.Drawing.Point(0, 0);
            this.pageLabel.Name = StringResources.GetString(2126);
            this.pageLabel.Size = new System.Drawing.Size(232, 20);
            this.pageLabel.TabIndex = 1;
            this.pageLabel.Values.Text = StringResources.GetString(29040);
            // 
            // pageFlowPanel
            // 
            this.pageFlowPanel.AutoSize = true;
            this.pageFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.pageFlowPanel.Controls.Add(this.pageHeaderLabel);
            this.pageFlowPanel.Controls.Add(this.titleLabel);
            this.pageFlowPanel.Controls.Add(this.HostBox);
            this.pageFlowPanel.Controls.Add(this.urlLabel);
            this.pageFlowPanel.Controls.Add(this.AeTitleBox);
            this.pageFlowPanel.Controls.Add(this.pageNumberLabel);
            this.pageFlowPanel.Controls.Add(this.PortBox);
            this.pageFlowPanel.Controls.Add(this.addPageButton);
            this.pageFlowPanel.Controls.Add(this.removePageButton);
            this.pageFlowPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pageFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.pageFlowPanel.Name = StringResources.GetString(15619);
            this.pageFlowPanel.Size = new System.Drawing.Size(341, 73);
            this.pageFlowPanel.TabIndex = 0;
            // 
            // pageHeaderLabel
            // 
            this.pageHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.pageFlowPanel.SetFlowBreak(this.pageHeaderLabel, true);
            this.pageHeaderLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.pageHeaderLabel.Location = new System.Drawing.Point(3, 3);
            this.pageHeaderLabel.Name = StringResources.GetString(29079);
            this.pageHeaderLabel.Size = new System.Drawing.Size(141, 20);
            this.pageHeaderLabel.TabIndex = 8;
            this.pageHeaderLabel.Values.Text = StringResources.GetString(29094);
            // 
            // titleLabel
            // 
            this.titleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.titleLabel.Location = new System.Drawing.Point(3, 29);
            this.titleLabel.Name = StringResources.GetString(2073);
            this.titleLabel.Size = new System.Drawing.Size(70, 20);
            this.titleLabel.TabIndex = 0;
            this.titleLabel.Values.Text = StringResources.GetString(29135);
            // 
            // HostBox
            // 
            this.HostBox.Location = new System.Drawing.Point(79, 29);
            this.HostBox.Name = StringResources.GetString(29158);
            this.HostBox.TabIndex = 1;
            // 
            // urlLabel
            // 
            this.urlLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.urlLabel.Location = new System.Drawing.Point(185, 29);
            this.urlLabel.Name = StringResources.GetString(2019);
            this.urlLabel.Size = new System.Drawing.Size(74, 20);
            this.urlLabel.TabIndex = 2;
            this.urlLabel.Values.Text = StringResources.GetString(29169);
            // 
            // AeTitleBox
            // 
            this.AeTitleBox.Location = new System.Drawing.Point(265, 29);
            this.AeTitleBox.Name = StringResources.GetString(16035);
            this.AeTitleBox.Size = new System.Drawing.Size(70, 20);
            this.AeTitleBox.TabIndex = 3;
            // 
            // pageNumberLabel
            // 
            this.pageNumberLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.pageNumberLabel.Location = new System.Drawing.Point(3, 55);
            this.pageNumberLabel.Name = StringResources.GetString(3232);
            this.pageNumberLabel.Size = new System.Drawing.Size(82, 20);
            this.pageNumberLabel.TabIndex = 4;
            this.pageNumberLabel.Values.Text = StringResources.GetString(29192);
            // 
            // PortBox
            // 
            this.PortBox.Location = new System.Drawing.Point(91, 55);
            this.PortBox.Name = StringResources.GetString(16091);
            this.PortBox.Size = new System.Drawing.Size(51, 20);
            this.PortBox.TabIndex = 5;
            // 
            // addPageButton
            // 
            this.addPageButton.AutoSize = true;
            this.addPageButton.Location = new System.Drawing.Point(148, 55);
            this.addPageButton.Name = StringResources.GetString(29219);
            this.addPageButton.Size = new System.Drawing.Size(70, 24);
            this.addPageButton.TabIndex = 6;
            this.addPageButton.Values.Text = StringResources.GetString(29260);
            this.addPageButton.Click += new System.EventHandler(this.AddArchive);
            // 
            // removePageButton
            // 
            this.removePageButton.AutoSize = true;
            this.removePageButton.Location = new System.Drawing.Point(224, 55);
            this.removePageButton.Name = StringResources.GetString(29281);
            this.removePageButton.Size = new System.Drawing.Size(55, 24);
            this.removePageButton.TabIndex = 7;
            this.removePageButton.Values.Text = StringResources.GetString(29322);
            this.removePageButton.Click += new System.EventHandler(this.RemoveArchive);
            // 
            // studiesSplitContainer
            // 
            this.studiesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.studiesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.studiesSplitContainer.Name = StringResources.GetString(29335);
            this.studiesSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.studiesSplitContainer.Panel1.Controls.Add(this.ArchiveGrid);
            this.studiesSplitContainer.Panel1.Controls.Add(this.studiesButtonPanel);
            this.studiesSplitContainer.Panel1.Controls.Add(this.queryFlowPanel);
            this.studiesSplitContainer.Panel2.Controls.Add(this.seriesSplitContainer);
            this.studiesSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.studiesSplitContainer.Size = new System.Drawing.Size(578, 556);
            this.studiesSplitContainer.SplitterDistance = 243;
            this.studiesSplitContainer.TabIndex = 0;
            // 
            // ArchiveGrid
            // 
            this.ArchiveGrid.AllowUserToAddRows = false;
            this.ArchiveGrid.AllowUserToDeleteRows = false;
            this.ArchiveGrid.AllowUserToOrderColumns = true;
            this.ArchiveGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.archiveCheckColumn,
            this.archiveColumn1,
            this.archiveColumn2,
            this.archiveColumn3,
            this.archiveColumn4,
            this.archiveColumn5,
            this.archiveColumn6,
            this.archiveColumn7,
            this.archiveColumn8});
            this.ArchiveGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ArchiveGrid.Location = new System.Drawing.Point(0, 76);
            this.ArchiveGrid.MultiSelect = false;
            this.ArchiveGrid.Name = StringResources.GetString(14685);
            this.ArchiveGrid.RowHeadersVisible = false;
            this.ArchiveGrid.Size = new System.Drawing.Size(578, 134);
            this.ArchiveGrid.TabIndex = 6;
            this.ArchiveGrid.SelectionChanged += new System.EventHandler(this.OnStudiesSelectionChanged);
            // 
            // archiveCheckColumn
            // 
            this.archiveCheckColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.archiveCheckColumn.HeaderText = StringResources.GetString(15681);
            this.archiveCheckColumn.Name = StringResources.GetString(27695);
            this.archiveCheckColumn.Width = 48;
            // 
            // archiveColumn1
            // 
            this.archiveColumn1.HeaderText = StringResources.GetString(14752);
            this.archiveColumn1.Name = StringResources.GetString(14773);
            this.archiveColumn1.Width = 79;
            // 
            // archiveColumn2
            // 
            this.archiveColumn2.HeaderText = StringResources.GetString(14696);
            this.archiveColumn2.Name = StringResources.GetString(14721);
            // 
            // archiveColumn3
            // 
            this.archiveColumn3.HeaderText = StringResources.GetString(29366);
            this.archiveColumn3.Name = StringResources.GetString(27331);
            // 
            // archiveColumn4
            // 
            this.archiveColumn4.HeaderText = StringResources.GetString(29387);
            this.archiveColumn4.Name = StringResources.GetString(14863);
            // 
            // archiveColumn5
            // 
            this.archiveColumn5.HeaderText = StringResources.GetString(29408);
            this.archiveColumn5.Name = StringResources.GetString(27304);
            // 
            // archiveColumn6
            // 
            this.archiveColumn6.HeaderText = StringResources.GetString(29429);
            this.archiveColumn6.Name = StringResources.GetString(27281);
            // 
            // archiveColumn7
            // 
            this.archiveColumn7.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.archiveColumn7.HeaderText = StringResources.GetString(29446);
            this.archiveColumn7.Name = StringResources.GetString(27356);
            this.archiveColumn7.Width = 74;
            // 
            // archiveColumn8
            // 
            this.archiveColumn8.HeaderText = StringResources.GetString(16394);
            this.archiveColumn8.Name = StringResources.GetString(27387);
            // 
            // studiesButtonPanel
            // 
            this.studiesButtonPanel.Controls.Add(this.studiesHintLabel);
            this.studiesButtonPanel.Controls.Add(this.moveStudiesButton);
            this.studiesButtonPanel.Controls.Add(this.checkStudiesButton);
            this.studiesButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.studiesButtonPanel.Location = new System.Drawing.Point(0, 210);
            this.studiesButtonPanel.Name = StringResources.GetString(29459);
            this.studiesButtonPanel.Size = new System.Drawing.Size(578, 33);
            this.studiesButtonPanel.TabIndex = 5;
            // 
            // studiesHintLabel
            // 
            this.studiesHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.studiesHintLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.studiesHintLabel.Location = new System.Drawing.Point(317, 0);
            this.studiesHintLabel.Name = StringResources.GetString(29492);
            this.studiesHintLabel.Size = new System.Drawing.Size(261, 33);
            this.studiesHintLabel.TabIndex = 14;
            this.studiesHintLabel.Values.Text = StringResources.GetString(29507);
            // 
            // moveStudiesButton
            // 
            this.moveStudiesButton.AutoSize = true;
            this.moveStudiesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.moveStudiesButton.Location = new System.Drawing.Point(117, 0);
            this.moveStudiesButton.Name = StringResources.GetString(29628);
            this.moveStudiesButton.Size = new System.Drawing.Size(200, 33);
            this.moveStudiesButton.TabIndex = 13;
            this.moveStudiesButton.Values.Text = StringResources.GetString(29683);
            this.moveStudiesButton.Click += new System.EventHandler(this.OnMoveStudiesClick);
            // 
            // checkStudiesButton
            // 
            this.checkStudiesButton.AutoSize = true;
            this.checkStudiesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkStudiesButton.Location = new System.Drawing.Point(0, 0);
            this.checkStudiesButton.Name = StringResources.GetString(29752);
            this.checkStudiesButton.Size = new System.Drawing.Size(117, 33);
            this.checkStudiesButton.TabIndex = 15;
            this.checkStudiesButton.Values.Text = StringResources.GetString(28347);
            this.checkStudiesButton.Click += new System.EventHandler(this.ApplyCheckSelection);
            // 
            // queryFlowPanel
            // 
            this.queryFlowPanel.BackColor = System.Drawing.Color.Transparent;
            this.queryFlowPanel.Controls.Add(this.queryHeaderLabel);
            this.queryFlowPanel.Controls.Add(this.portLabel);
            this.queryFlowPanel.Controls.Add(this.patientIdTextBox);
            this.queryFlowPanel.Controls.Add(this.hostLabel);
            this.queryFlowPanel.Controls.Add(this.patientNameTextBox);
            this.queryFlowPanel.Controls.Add(this.filterLabel);
            this.queryFlowPanel.Controls.Add(this.filterTextBox);
            this.queryFlowPanel.Controls.Add(this.aeTitleLabel);
            this.queryFlowPanel.Controls.Add(this.studyIdTextBox);
            this.queryFlowPanel.Controls.Add(this.fromDateLabel);
            this.queryFlowPanel.Controls.Add(this.fromDatePicker);
            this.queryFlowPanel.Controls.Add(this.toDateLabel);
            this.queryFlowPanel.Controls.Add(this.toDatePicker);
            this.queryFlowPanel.Controls.Add(this.queryButton);
            this.queryFlowPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.queryFlowPanel.Location = new System.Drawing.Point(0, 0);
            this.queryFlowPanel.Name = StringResources.GetString(29779);
            this.queryFlowPanel.Size = new System.Drawing.Size(578, 76);
            this.queryFlowPanel.TabIndex = 3;
            // 
            // queryHeaderLabel
            // 
            this.queryHeaderLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.queryFlowPanel.SetFlowBreak(this.queryHeaderLabel, true);
            this.queryHeaderLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.queryHeaderLabel.Location = new System.Drawing.Point(3, 3);
            this.queryHeaderLabel.Name = StringResources.GetString(3245);
            this.queryHeaderLabel.Size = new System.Drawing.Size(77, 20);
            this.queryHeaderLabel.TabIndex = 13;
            this.queryHeaderLabel.Values.Text = StringResources.GetString(29812);
            // 
            // portLabel
            // 
            this.portLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.portLabel.Location = new System.Drawing.Point(3, 29);
            this.portLabel.Name = StringResources.GetString(3289);
            this.portLabel.Size = new System.Drawing.Size(76, 20);
            this.portLabel.TabIndex = 0;
            this.portLabel.Values.Text = StringResources.GetString(29837);
            // 
            // patientIdTextBox
            // 
            this.patientIdTextBox.Location = new System.Drawing.Point(85, 29);
            this.patientIdTextBox.Name = StringResources.GetString(29862);
            this.patientIdTextBox.TabIndex = 1;
            // 
            // hostLabel
            // 
            this.hostLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.hostLabel.Location = new System.Drawing.Point(191, 29);
            this.hostLabel.Name = StringResources.GetString(22034);
            this.hostLabel.Size = new System.Drawing.Size(96, 20);
            this.hostLabel.TabIndex = 2;
            this.hostLabel.Values.Text = StringResources.GetString(29887);
            // 
            // patientNameTextBox
            // 
            this.patientNameTextBox.Location = new System.Drawing.Point(293, 29);
            this.patientNameTextBox.Name = StringResources.GetString(29916);
            this.patientNameTextBox.TabIndex = 3;
            // 
            // filterLabel
            // 
            this.filterLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.filterLabel.Location = new System.Drawing.Point(370, 16);
            this.filterLabel.Name = StringResources.GetString(22118);
            this.filterLabel.Size = new System.Drawing.Size(59, 13);
            this.filterLabel.TabIndex = 8;
            this.filterLabel.Values.Text = StringResources.GetString(29945);
            this.filterLabel.Visible = false;
            // 
            // filterTextBox
            // 
            this.filterTextBox.Location = new System.Drawing.Point(435, 19);
            this.filterTextBox.Name = StringResources.GetString(29964);
            this.filterTextBox.TabIndex = 9;
            this.filterTextBox.Visible = false;
            // 
            // aeTitleLabel
            // 
            this.aeTitleLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.aeTitleLabel.Location = new System.Drawing.Point(399, 29);
            this.aeTitleLabel.Name = StringResources.GetString(29981);
            this.aeTitleLabel.Size = new System.Drawing.Size(69, 20);
            this.aeTitleLabel.TabIndex = 10;
            this.aeTitleLabel.Values.Text = StringResources.GetString(29996);
            // 
            // studyIdTextBox
            // 
            this.studyIdTextBox.Location = new System.Drawing.Point(474, 29);
            this.studyIdTextBox.Name = StringResources.GetString(30017);
            this.studyIdTextBox.TabIndex = 11;
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.fromDateLabel.Location = new System.Drawing.Point(172, 42);
            this.fromDateLabel.Name = StringResources.GetString(22050);
            this.fromDateLabel.Size = new System.Drawing.Size(73, 13);
            this.fromDateLabel.TabIndex = 4;
            this.fromDateLabel.Values.Text = StringResources.GetString(30038);
            this.fromDateLabel.Visible = false;
            // 
            // fromDatePicker
            // 
            this.fromDatePicker.Location = new System.Drawing.Point(3, 55);
            this.fromDatePicker.Name = StringResources.GetString(30063);
            this.fromDatePicker.Size = new System.Drawing.Size(114, 20);
            this.fromDatePicker.TabIndex = 5;
            this.fromDatePicker.Visible = false;
            // 
            // toDateLabel
            // 
            this.toDateLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.toDateLabel.Location = new System.Drawing.Point(371, 42);
            this.toDateLabel.Name = StringResources.GetString(22102);
            this.toDateLabel.Size = new System.Drawing.Size(63, 13);
            this.toDateLabel.TabIndex = 6;
            this.toDateLabel.Values.Text = StringResources.GetString(30094);
            this.toDateLabel.Visible = false;
            // 
            // toDatePicker
            // 
            this.toDatePicker.Location = new System.Drawing.Point(123, 55);
            this.toDatePicker.Name = StringResources.GetString(30115);
            this.toDatePicker.Size = new System.Drawing.Size(114, 20);
            this.toDatePicker.TabIndex = 7;
            this.toDatePicker.Visible = false;
            // 
            // queryButton
            // 
            this.queryButton.AutoSize = true;
            this.queryButton.Location = new System.Drawing.Point(243, 55);
            this.queryButton.Name = StringResources.GetString(30146);
            this.queryButton.Size = new System.Drawing.Size(47, 24);
            this.queryButton.TabIndex = 12;
            this.queryButton.Values.Text = StringResources.GetString(30179);
            this.queryButton.Click += new System.EventHandler(this.OnQueryClick);
            // 
            // seriesSplitContainer
            // 
            this.seriesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.seriesSplitContainer.Name = StringResources.GetString(30192);
            this.seriesSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.seriesSplitContainer.Panel1.Controls.Add(this.SelectionGrid);
            this.seriesSplitContainer.Panel1.Controls.Add(this.seriesButtonPanel);
            this.seriesSplitContainer.Panel2.Controls.Add(this.imagesSplitContainer);
            this.seriesSplitContainer.SeparatorStyle = ComponentFactory.Krypton.Toolkit.SeparatorStyle.HighProfile;
            this.seriesSplitContainer.Size = new System.Drawing.Size(578, 308);
            this.seriesSplitContainer.SplitterDistance = 136;
            this.seriesSplitContainer.TabIndex = 0;
            // 
            // SelectionGrid
            // 
            this.SelectionGrid.AllowUserToAddRows = false;
            this.SelectionGrid.AllowUserToDeleteRows = false;
            this.SelectionGrid.AllowUserToOrderColumns = true;
            this.SelectionGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.selectionCheckColumn,
            this.selectionColumn1,
            this.selectionColumn2,
            this.selectionColumn3,
            this.selectionColumn4,
            this.selectionColumn5,
            this.selectionColumn6});
            this.SelectionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SelectionGrid.Location = new System.Drawing.Point(0, 0);
            this.SelectionGrid.MultiSelect = false;
            this.SelectionGrid.Name = StringResources.GetString(15422);
            this.SelectionGrid.RowHeadersVisible = false;
            this.SelectionGrid.Size = new System.Drawing.Size(578, 103);
            this.SelectionGrid.TabIndex = 5;
            this.SelectionGrid.SelectionChanged += new System.EventHandler(this.OnSeriesSelectionChanged);
            // 
            // selectionCheckColumn
            // 
            this.selectionCheckColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.selectionCheckColumn.HeaderText = StringResources.GetString(15681);
            this.selectionCheckColumn.Name = StringResources.GetString(27907);
            this.selectionCheckColumn.Width = 48;
            // 
            // selectionColumn1
            // 
            this.selectionColumn1.HeaderText = StringResources.GetString(14752);
            this.selectionColumn1.Name = StringResources.GetString(9073);
            this.selectionColumn1.ReadOnly = true;
            this.selectionColumn1.Width = 79;
            // 
            // selectionColumn2
            // 
            this.selectionColumn2.HeaderText = StringResources.GetString(2612);
            this.selectionColumn2.Name = StringResources.GetString(27435);
            this.selectionColumn2.ReadOnly = true;
            // 
            // selectionColumn3
            // 
            this.selectionColumn3.HeaderText = StringResources.GetString(30223);
            this.selectionColumn3.Name = StringResources.GetString(27470);
            this.selectionColumn3.ReadOnly = true;
            // 
            // selectionColumn4
            // 
            this.selectionColumn4.HeaderText = StringResources.GetString(30250);
            this.selectionColumn4.Name = StringResources.GetString(27501);
            // 
            // selectionColumn5
            // 
            this.selectionColumn5.HeaderText = StringResources.GetString(30269);
            this.selectionColumn5.Name = StringResources.GetString(27526);
            this.selectionColumn5.ReadOnly = true;
            // 
            // selectionColumn6
            // 
            this.selectionColumn6.HeaderText = StringResources.GetString(30292);
            this.selectionColumn6.Name = StringResources.GetString(27553);
            this.selectionColumn6.ReadOnly = true;
            // 
            // seriesButtonPanel
            // 
            this.seriesButtonPanel.Controls.Add(this.seriesHintLabel);
            this.seriesButtonPanel.Controls.Add(this.moveSeriesButton);
            this.seriesButtonPanel.Controls.Add(this.checkSeriesButton);
            this.seriesButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.seriesButtonPanel.Location = new System.Drawing.Point(0, 103);
            this.seriesButtonPanel.Name = StringResources.GetString(1002);
            this.seriesButtonPanel.Size = new System.Drawing.Size(578, 33);
            this.seriesButtonPanel.TabIndex = 6;
            // 
            // seriesHintLabel
            // 
            this.seriesHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.seriesHintLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.seriesHintLabel.Location = new System.Drawing.Point(307, 0);
            this.seriesHintLabel.Name = StringResources.GetString(24197);
            this.seriesHintLabel.Size = new System.Drawing.Size(271, 33);
            this.seriesHintLabel.TabIndex = 14;
            this.seriesHintLabel.Values.Text = StringResources.GetString(30315);
            // 
            // moveSeriesButton
            // 
            this.moveSeriesButton.AutoSize = true;
            this.moveSeriesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.moveSeriesButton.Location = new System.Drawing.Point(107, 0);
            this.moveSeriesButton.Name = StringResources.GetString(30436);
            this.moveSeriesButton.Size = new System.Drawing.Size(200, 33);
            this.moveSeriesButton.TabIndex = 13;
            this.moveSeriesButton.Values.Text = StringResources.GetString(30489);
            this.moveSeriesButton.Click += new System.EventHandler(this.OnMoveSeriesClick);
            // 
            // checkSeriesButton
            // 
            this.checkSeriesButton.AutoSize = true;
            this.checkSeriesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkSeriesButton.Location = new System.Drawing.Point(0, 0);
            this.checkSeriesButton.Name = StringResources.GetString(30560);
            this.checkSeriesButton.Size = new System.Drawing.Size(107, 33);
            this.checkSeriesButton.TabIndex = 15;
            this.checkSeriesButton.Values.Text = StringResources.GetString(28435);
            this.checkSeriesButton.Click += new System.EventHandler(this.ApplyCheckSelection);
            // 
            // imagesSplitContainer
            // 
            this.imagesSplitContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesSplitContainer.Location = new System.Drawing.Point(0, 0);
            this.imagesSplitContainer.Name = StringResources.GetString(30587);
            this.imagesSplitContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.imagesSplitContainer.Panel1.Controls.Add(this.ReviewGrid);
            this.imagesSplitContainer.Panel1.Controls.Add(this.imagesButtonPanel);
            this.imagesSplitContainer.Panel2.Controls.Add(this.detailsTextBox);
            this.imagesSplitContainer.Size = new System.Drawing.Size(578, 167);
            this.imagesSplitContainer.SplitterDistance = 114;
            this.imagesSplitContainer.TabIndex = 0;
            // 
            // ReviewGrid
            // 
            this.ReviewGrid.AllowUserToAddRows = false;
            this.ReviewGrid.AllowUserToDeleteRows = false;
            this.ReviewGrid.AllowUserToOrderColumns = true;
            this.ReviewGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.reviewCheckColumn,
            this.reviewColumn1,
            this.reviewColumn2});
            this.ReviewGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ReviewGrid.Location = new System.Drawing.Point(0, 0);
            this.ReviewGrid.MultiSelect = false;
            this.ReviewGrid.Name = StringResources.GetString(30618);
            this.ReviewGrid.RowHeadersVisible = false;
            this.ReviewGrid.Size = new System.Drawing.Size(578, 81);
            this.ReviewGrid.TabIndex = 6;
            // 
            // reviewCheckColumn
            // 
            this.reviewCheckColumn.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.ColumnHeader;
            this.reviewCheckColumn.HeaderText = StringResources.GetString(15681);
            this.reviewCheckColumn.Name = StringResources.GetString(28123);
            this.reviewCheckColumn.Width = 48;
            // 
            // reviewColumn1
            // 
            this.reviewColumn1.HeaderText = StringResources.GetString(30629);
            this.reviewColumn1.Name = StringResources.GetString(27580);
            this.reviewColumn1.ReadOnly = true;
            this.reviewColumn1.Width = 79;
            // 
            // reviewColumn2
            // 
            this.reviewColumn2.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            this.reviewColumn2.HeaderText = StringResources.GetString(30660);
            this.reviewColumn2.Name = StringResources.GetString(27607);
            this.reviewColumn2.Width = 110;
            // 
            // imagesButtonPanel
            // 
            this.imagesButtonPanel.Controls.Add(this.imagesHintLabel);
            this.imagesButtonPanel.Controls.Add(this.moveImagesButton);
            this.imagesButtonPanel.Controls.Add(this.checkImagesButton);
            this.imagesButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.imagesButtonPanel.Location = new System.Drawing.Point(0, 81);
            this.imagesButtonPanel.Name = StringResources.GetString(1742);
            this.imagesButtonPanel.Size = new System.Drawing.Size(578, 33);
            this.imagesButtonPanel.TabIndex = 7;
            // 
            // imagesHintLabel
            // 
            this.imagesHintLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.imagesHintLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.ItalicControl;
            this.imagesHintLabel.Location = new System.Drawing.Point(342, 0);
            this.imagesHintLabel.Name = StringResources.GetString(30687);
            this.imagesHintLabel.Size = new System.Drawing.Size(236, 33);
            this.imagesHintLabel.TabIndex = 14;
            this.imagesHintLabel.Values.Text = StringResources.GetString(30702);
            // 
            // moveImagesButton
            // 
            this.moveImagesButton.AutoSize = true;
            this.moveImagesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.moveImagesButton.Location = new System.Drawing.Point(115, 0);
            this.moveImagesButton.Name = StringResources.GetString(30715);
            this.moveImagesButton.Size = new System.Drawing.Size(227, 33);
            this.moveImagesButton.TabIndex = 13;
            this.moveImagesButton.Values.Text = StringResources.GetString(30788);
            this.moveImagesButton.Click += new System.EventHandler(this.OnMoveImagesClick);
            // 
            // checkImagesButton
            // 
            this.checkImagesButton.AutoSize = true;
            this.checkImagesButton.Dock = System.Windows.Forms.DockStyle.Left;
            this.checkImagesButton.Location = new System.Drawing.Point(0, 0);
            this.checkImagesButton.Name = StringResources.GetString(30869);
            this.checkImagesButton.Size = new System.Drawing.Size(115, 33);
            this.checkImagesButton.TabIndex = 15;
            this.checkImagesButton.Values.Text = StringResources.GetString(28519);
            this.checkImagesButton.Click += new System.EventHandler(this.ApplyCheckSelection);
            // 
            // detailsTextBox
            // 
            this.detailsTextBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.detailsTextBox.Location = new System.Drawing.Point(0, 0);
            this.detailsTextBox.Multiline = true;
            this.detailsTextBox.Name = StringResources.GetString(30896);
            this.detailsTextBox.Size = new System.Drawing.Size(578, 48);
            this.detailsTextBox.TabIndex = 0;
            this.detailsTextBox.Text = resources.GetString(StringResources.GetString(30913));
            // 
            // DicomTagGridControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mainSplitContainer);
            this.Name = StringResources.GetString(30940);
            this.Size = new System.Drawing.Size(578, 634);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel1)).EndInit();
            this.mainSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer.Panel2)).EndInit();
            this.mainSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mainSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer.Panel1)).EndInit();
            this.headerSplitContainer.Panel1.ResumeLayout(false);
            this.headerSplitContainer.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer.Panel2)).EndInit();
            this.headerSplitContainer.Panel2.ResumeLayout(false);
            this.headerSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.headerSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PageSelector)).EndInit();
            this.pageFlowPanel.ResumeLayout(false);
            this.pageFlowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer.Panel1)).EndInit();
            this.studiesSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer.Panel2)).EndInit();
            this.studiesSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.studiesSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ArchiveGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.studiesButtonPanel)).EndInit();
            this.studiesButtonPanel.ResumeLayout(false);
            this.studiesButtonPanel.PerformLayout();
            this.queryFlowPanel.ResumeLayout(false);
            this.queryFlowPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer.Panel1)).EndInit();
            this.seriesSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer.Panel2)).EndInit();
            this.seriesSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.seriesSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SelectionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.seriesButtonPanel)).EndInit();
            this.seriesButtonPanel.ResumeLayout(false);
            this.seriesButtonPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer.Panel1)).EndInit();
            this.imagesSplitContainer.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer.Panel2)).EndInit();
            this.imagesSplitContainer.Panel2.ResumeLayout(false);
            this.imagesSplitContainer.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.imagesSplitContainer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ReviewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imagesButtonPanel)).EndInit();
            this.imagesButtonPanel.ResumeLayout(false);
            this.imagesButtonPanel.PerformLayout();
            this.ResumeLayout(false);
        }

        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer mainSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer headerSplitContainer;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageLabel;
        private System.Windows.Forms.FlowLayoutPanel pageFlowPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageHeaderLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel titleLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel urlLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel pageNumberLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton addPageButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton removePageButton;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer studiesSplitContainer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn archiveCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn archiveColumn8;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel studiesButtonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel studiesHintLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton moveStudiesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton checkStudiesButton;
        private System.Windows.Forms.FlowLayoutPanel queryFlowPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel queryHeaderLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel filterLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox filterTextBox;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel fromDateLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker fromDatePicker;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel toDateLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonDateTimePicker toDatePicker;
        private ComponentFactory.Krypton.Toolkit.KryptonButton queryButton;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer seriesSplitContainer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn selectionCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn4;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn selectionColumn6;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel seriesButtonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel seriesHintLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton moveSeriesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton checkSeriesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonSplitContainer imagesSplitContainer;
        private System.Windows.Forms.DataGridViewCheckBoxColumn reviewCheckColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn reviewColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn reviewColumn2;
        private ComponentFactory.Krypton.Toolkit.KryptonPanel imagesButtonPanel;
        private ComponentFactory.Krypton.Toolkit.KryptonLabel imagesHintLabel;
        private ComponentFactory.Krypton.Toolkit.KryptonButton moveImagesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonButton checkImagesButton;
        private ComponentFactory.Krypton.Toolkit.KryptonTextBox detailsTextBox;
    }
}
