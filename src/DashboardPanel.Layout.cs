/*
 * Builds the dashboard's whole control tree in code: it creates every child control and the two
 * BackgroundWorker components, sets their properties, nests them into containers and subscribes
 * their events to the class's handler methods. The result is a header table docked at the top and
 * a tab control filling the rest, with a files page and a settings page. Burning and erasing each
 * run through their own BackgroundWorker, whose work, progress and completion events are routed to
 * separate handlers. The method creates everything first, then suspends layout, configures, and
 * resumes layout in roughly the reverse order, so no container recalculates positions while its
 * children are still half set up.
 */
namespace Interop {
    using System;
    
    
    public sealed partial class DashboardPanel : System.Windows.Forms.UserControl {
        
        /// <summary>
        /// All fields are assigned before any is configured, so each configuration block below can
        /// refer to any other control. For example, headerLayout adds fileLabel and recorderCombo,
        /// and mainPanel adds tabs, regardless of which block comes first.
        /// </summary>
        private void BuildLayout() {
            this.recorderCombo = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            // The two BackgroundWorkers and two dialogs are components, not controls. They are
            // never added to a Controls collection and have no place in the layout.
            this.burnWorker = new System.ComponentModel.BackgroundWorker();
            // folderDialog gets no properties or events in this method, so it keeps the
            // FolderBrowserDialog defaults.
            this.folderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.eraseWorker = new System.ComponentModel.BackgroundWorker();
            this.mediaTypeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.selectButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.fileLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.progressLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.overallProgressBar = new System.Windows.Forms.ProgressBar();
            this.headerLayout = new System.Windows.Forms.TableLayoutPanel();
            this.createButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tabs = new PaletteTabControl();
            this.filesPage = new System.Windows.Forms.TabPage();
            this.filesPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.optionsLayout = new System.Windows.Forms.TableLayoutPanel();
            this.optionsLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.secondOptionCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.rightButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.optionsTextBox = new System.Windows.Forms.TextBox();
            this.middleButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.firstOptionCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.leftButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.verificationLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.verificationCombo = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.infoLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.FileList = new System.Windows.Forms.ListBox();
            this.fileProgressBar = new System.Windows.Forms.ProgressBar();
            this.noteLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.settingsPage = new System.Windows.Forms.TabPage();
            this.quickEraseCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.extraCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.eraseButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.settingsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.statusLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            ((System.ComponentModel.ISupportInitialize)(this.recorderCombo)).BeginInit();
            // Each SuspendLayout here, together with the BeginInit calls on the Krypton controls,
            // defers layout and initialization work while dozens of properties change. Every one
            // is matched by a ResumeLayout or EndInit near the end of the method. The calls must
            // balance, or that container stays suspended and stops re-laying out its children.
            this.headerLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.tabs.SuspendLayout();
            this.filesPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesPanel)).BeginInit();
            this.filesPanel.SuspendLayout();
            this.optionsLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verificationCombo)).BeginInit();
            this.settingsPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).BeginInit();
            // The user control itself is suspended last and resumed last, so it lays out only
            // after all inner containers are settled.
            this.SuspendLayout();
            // 
            // recorderCombo
            // 
            this.recorderCombo.Dock = System.Windows.Forms.DockStyle.Top;
            // The open list is 261 pixels wide while the box itself is 167, so entries longer than
            // the box can show in full in the drop-down.
            this.recorderCombo.DropDownWidth = 261;
            // The Format event is raised only while FormattingEnabled is true. Turning this off
            // silently stops OnRecorderComboFormat from shaping the displayed text.
            this.recorderCombo.FormattingEnabled = true;
            this.recorderCombo.Location = new System.Drawing.Point(96, 3);
            // Control names throughout this method are read from string resources by numeric ID
            // rather than written as literals. Anything that looks controls up by name, such as
            // Controls.Find, depends on those resource values.
            this.recorderCombo.Name = StringResources.GetString(32902);
            this.recorderCombo.Size = new System.Drawing.Size(167, 21);
            // TabIndex orders keyboard focus only among siblings in the same container, here the
            // cells of headerLayout.
            this.recorderCombo.TabIndex = 1;
            // This fires on both user picks and programmatic changes to the selected index.
            // Setting the index from code therefore also runs OnRecorderComboChanged.
            this.recorderCombo.SelectedIndexChanged += new System.EventHandler(this.OnRecorderComboChanged);
            // OnRecorderComboFormat receives each item in e.Value and can replace it with the text
            // to display. The item object itself stays unchanged in Items.
            this.recorderCombo.Format += new System.Windows.Forms.ListControlConvertEventHandler(this.OnRecorderComboFormat);
            // 
            // burnWorker
            // 
            this.burnWorker.WorkerReportsProgress = true;
            // Without this, CancelAsync throws InvalidOperationException, so a running burn could
            // not be stopped.
            this.burnWorker.WorkerSupportsCancellation = true;
            // OnBurnDoWork runs on a thread-pool thread and must not touch controls.
            // ProgressChanged and RunWorkerCompleted are raised on the UI thread when the worker
            // is started from it.
            this.burnWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnBurnDoWork);
            // WorkerReportsProgress is set above because ReportProgress throws
            // InvalidOperationException when it is false. With it on, each ReportProgress call
            // from OnBurnDoWork reaches OnBurnProgressChanged.
            this.burnWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnBurnProgressChanged);
            // RunWorkerCompleted fires once per run, whether DoWork returned normally, threw, or
            // was cancelled. OnBurnCompleted tells these apart through e.Error and e.Cancelled.
            this.burnWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnBurnCompleted);
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = StringResources.GetString(32933);
            // 
            // eraseWorker
            // 
            this.eraseWorker.WorkerReportsProgress = true;
            // CancelAsync only sets CancellationPending. OnEraseDoWork has to poll that flag and
            // return for a cancel to take effect, so cancellation is cooperative, not forced.
            this.eraseWorker.WorkerSupportsCancellation = true;
            // OnEraseDoWork runs off the UI thread. Control updates belong in
            // OnEraseProgressChanged or OnEraseCompleted.
            this.eraseWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnEraseDoWork);
            // The percentage passed to ReportProgress arrives here as e.ProgressPercentage, on the
            // UI thread.
            this.eraseWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.OnEraseProgressChanged);
            // Like the burn worker, this fires after the work returns, fails or is cancelled. An
            // exception thrown in OnEraseDoWork shows up here in e.Error rather than crashing the
            // worker thread.
            this.eraseWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnEraseCompleted);
            // 
            // mediaTypeLabel
            // 
            this.mediaTypeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            // NormalPanel style draws the label text with the panel palette, matching the other
            // labels in the header.
            this.mediaTypeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.mediaTypeLabel.Location = new System.Drawing.Point(95, 20);
            this.mediaTypeLabel.Name = StringResources.GetString(32972);
            this.mediaTypeLabel.Size = new System.Drawing.Size(15, 20);
            this.mediaTypeLabel.TabIndex = 10;
            // Empty until OnSelectClick shows the type of the media in the selected recorder.
            this.mediaTypeLabel.Values.Text = "";
            // 
            // selectButton
            // 
            this.selectButton.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell (0,1) of headerLayout. The location and size are designer values that Dock Fill
            // overrides, so the button stretches to its cell.
            this.selectButton.Location = new System.Drawing.Point(3, 30);
            this.selectButton.Name = StringResources.GetString(33001);
            this.selectButton.Size = new System.Drawing.Size(87, 24);
            this.selectButton.TabIndex = 9;
            this.selectButton.Values.Text = StringResources.GetString(33036);
            // Clicking runs OnSelectClick, which is the only place the header's media type label
            // is filled in.
            this.selectButton.Click += new System.EventHandler(this.OnSelectClick);
            // 
            // fileLabel
            // 
            this.fileLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            // Sits in cell (0,0) as the caption for recorderCombo in the cell to its right.
            this.fileLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.fileLabel.Location = new System.Drawing.Point(3, 3);
            this.fileLabel.Name = StringResources.GetString(2019);
            this.fileLabel.Size = new System.Drawing.Size(87, 21);
            this.fileLabel.TabIndex = 6;
            this.fileLabel.Values.Text = StringResources.GetString(33055);
            // 
            // progressLabel
            // 
            this.progressLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell (0,2), the caption beside overallProgressBar.
            this.progressLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.progressLabel.Location = new System.Drawing.Point(3, 19);
            this.progressLabel.Name = StringResources.GetString(33084);
            this.progressLabel.Size = new System.Drawing.Size(57, 20);
            this.progressLabel.TabIndex = 7;
            this.progressLabel.Values.Text = StringResources.GetString(33113);
            // 
            // overallProgressBar
            // 
            this.overallProgressBar.Dock = System.Windows.Forms.DockStyle.Fill;
            // Cell (1,2). Dock Fill makes it span the full column width, 260 pixels at design
            // size.
            this.overallProgressBar.Location = new System.Drawing.Point(3, 60);
            this.overallProgressBar.Name = StringResources.GetString(33132);
            this.overallProgressBar.Size = new System.Drawing.Size(260, 24);
            // PerformStep adds Step to Value. With the default 0 to 100 range, Value 40 becomes
            // 41, and a hundred steps fill the bar.
            this.overallProgressBar.Step = 1;
            // Continuous draws a smooth bar instead of separate blocks.
            this.overallProgressBar.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.overallProgressBar.TabIndex = 8;
            // 
            // headerLayout
            // 
            this.headerLayout.AutoSize = true;
            // A transparent background lets mainPanel's Krypton palette show through behind the
            // header cells.
            this.headerLayout.BackColor = System.Drawing.Color.Transparent;
            // Two columns with default (AutoSize) column styles, so each column is as wide as its
            // widest control.
            this.headerLayout.ColumnCount = 2;
            this.headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.headerLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            // Controls.Add(control, column, row) fixes each control's cell. Row 0 holds fileLabel
            // and recorderCombo, row 1 holds selectButton and mediaTypeLabel, and row 2 holds
            // progressLabel and overallProgressBar.
            this.headerLayout.Controls.Add(this.fileLabel, 0, 0);
            this.headerLayout.Controls.Add(this.recorderCombo, 1, 0);
            this.headerLayout.Controls.Add(this.selectButton, 0, 1);
            this.headerLayout.Controls.Add(this.mediaTypeLabel, 1, 1);
            this.headerLayout.Controls.Add(this.progressLabel, 0, 2);
            this.headerLayout.Controls.Add(this.overallProgressBar, 1, 2);
            // Docked to the top with AutoSize on, so its height follows its rows. At design size
            // that is 87 pixels, which is why tabs starts at y 87.
            this.headerLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerLayout.Location = new System.Drawing.Point(0, 0);
            this.headerLayout.Margin = new System.Windows.Forms.Padding(2);
            this.headerLayout.Name = StringResources.GetString(33171);
            // Five auto-sized rows are declared, but only rows 0 to 2 hold controls. The other
            // rows have no content to give them height.
            this.headerLayout.RowCount = 5;
            this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.headerLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.headerLayout.Size = new System.Drawing.Size(266, 87);
            this.headerLayout.TabIndex = 14;
            // 
            // createButton
            // 
            this.createButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.createButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.createButton.Location = new System.Drawing.Point(234, 72);
            this.createButton.Margin = new System.Windows.Forms.Padding(4);
            this.createButton.Name = StringResources.GetString(33206);
            this.createButton.Size = new System.Drawing.Size(108, 33);
            this.createButton.TabIndex = 6;
            this.createButton.Values.Text = StringResources.GetString(32301);
            // It starts hidden, so OnCreateClick cannot be reached by clicking until code sets
            // Visible to true.
            this.createButton.Visible = false;
            this.createButton.Click += new System.EventHandler(this.OnCreateClick);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tabs);
            this.mainPanel.Controls.Add(this.headerLayout);
            // Fills the user control. Both are 266 by 374 at design size.
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Margin = new System.Windows.Forms.Padding(0);
            this.mainPanel.Name = StringResources.GetString(33227);
            this.mainPanel.Size = new System.Drawing.Size(266, 374);
            this.mainPanel.TabIndex = 0;
            // 
            // tabs
            // 
            this.tabs.Controls.Add(this.filesPage);
            this.tabs.Controls.Add(this.settingsPage);
            this.tabs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabs.Location = new System.Drawing.Point(0, 87);
            this.tabs.Margin = new System.Windows.Forms.Padding(0);
            this.tabs.Name = StringResources.GetString(1854);
            this.tabs.SelectedIndex = 0;
            this.tabs.Size = new System.Drawing.Size(266, 287);
            this.tabs.TabIndex = 11;
            // Selecting is raised before the visible page changes. OnTabSelecting can read the
            // target page from e.TabPage or e.TabPageIndex and set e.Cancel to keep the current
            // page.
            this.tabs.Selecting += new System.Windows.Forms.TabControlCancelEventHandler(this.OnTabSelecting);
            // 
            // filesPage
            // 
            this.filesPage.AutoScroll = true;
            this.filesPage.Controls.Add(this.filesPanel);
            this.filesPage.Location = new System.Drawing.Point(4, 25);
            this.filesPage.Name = StringResources.GetString(33242);
            this.filesPage.Size = new System.Drawing.Size(258, 258);
            this.filesPage.TabIndex = 0;
            this.filesPage.Text = StringResources.GetString(33265);
            this.filesPage.UseVisualStyleBackColor = true;
            // 
            // filesPanel
            // 
            this.filesPanel.Controls.Add(this.optionsLayout);
            this.filesPanel.Controls.Add(this.infoLabel);
            this.filesPanel.Controls.Add(this.FileList);
            this.filesPanel.Controls.Add(this.fileProgressBar);
            this.filesPanel.Controls.Add(this.noteLabel);
            this.filesPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesPanel.Location = new System.Drawing.Point(0, 0);
            this.filesPanel.Margin = new System.Windows.Forms.Padding(0);
            this.filesPanel.Name = StringResources.GetString(33292);
            this.filesPanel.Size = new System.Drawing.Size(258, 258);
            this.filesPanel.TabIndex = 0;
            // 
            // optionsLayout
            // 
            this.optionsLayout.ColumnCount = 3;
            this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.optionsLayout.Controls.Add(this.optionsLabel, 0, 1);
            this.optionsLayout.Controls.Add(this.secondOptionCheckBox, 2, 2);
            this.optionsLayout.Controls.Add(this.rightButton, 2, 0);
            this.optionsLayout.Controls.Add(this.optionsTextBox, 1, 1);
            this.optionsLayout.Controls.Add(this.middleButton, 1, 0);
            this.optionsLayout.Controls.Add(this.firstOptionCheckBox, 2, 1);
            this.optionsLayout.Controls.Add(this.leftButton, 0, 0);
            this.optionsLayout.Controls.Add(this.verificationLabel, 0, 2);
            this.optionsLayout.Controls.Add(this.verificationCombo, 1, 2);
            // Docked to the top of the space left after FileList, so it starts at y 82, directly
            // under the 82-pixel list.
            this.optionsLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.optionsLayout.Location = new System.Drawing.Point(0, 82);
            this.optionsLayout.Margin = new System.Windows.Forms.Padding(2);
            this.optionsLayout.Name = StringResources.GetString(19136);
            this.optionsLayout.RowCount = 3;
            this.optionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.optionsLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 16F));
            // Its 56-pixel height fits two rows. The designer locations put row 1 controls at y 3,
            // the same as the hidden row 0 buttons, so the hidden row takes no height. Making
            // those buttons visible pushes the rows below them down.
            this.optionsLayout.Size = new System.Drawing.Size(258, 56);
            this.optionsLayout.TabIndex = 11;
            // 
            // optionsLabel
            // 
            this.optionsLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.optionsLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.optionsLabel.Location = new System.Drawing.Point(3, 3);
            this.optionsLabel.Name = StringResources.GetString(2073);
            this.optionsLabel.Size = new System.Drawing.Size(87, 20);
            this.optionsLabel.TabIndex = 4;
            this.optionsLabel.Values.Text = StringResources.GetString(33315);
            // 
            // secondOptionCheckBox
            // 
            this.secondOptionCheckBox.Checked = true;
            this.secondOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secondOptionCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.secondOptionCheckBox.Location = new System.Drawing.Point(182, 29);
            this.secondOptionCheckBox.Name = StringResources.GetString(33342);
            this.secondOptionCheckBox.Size = new System.Drawing.Size(78, 20);
            this.secondOptionCheckBox.TabIndex = 7;
            this.secondOptionCheckBox.Values.Text = StringResources.GetString(33369);
            // 
            // rightButton
            // 
            this.rightButton.AutoSize = true;
            this.rightButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rightButton.Location = new System.Drawing.Point(182, 3);
            this.rightButton.Name = StringResources.GetString(33390);
            this.rightButton.Size = new System.Drawing.Size(78, 24);
            this.rightButton.TabIndex = 3;
            this.rightButton.Values.Text = StringResources.GetString(33425);
            // Hidden at start, like leftButton and middleButton, so OnRemoveClick runs only after
            // code makes the button visible.
            this.rightButton.Visible = false;
            this.rightButton.Click += new System.EventHandler(this.OnRemoveClick);
            // 
            // optionsTextBox
            // 
            this.optionsTextBox.Location = new System.Drawing.Point(96, 3);
            this.optionsTextBox.Name = StringResources.GetString(33448);
            this.optionsTextBox.Size = new System.Drawing.Size(80, 20);
            this.optionsTextBox.TabIndex = 5;
            this.optionsTextBox.Text = StringResources.GetString(33473);
            // 
            // middleButton
            // 
            this.middleButton.AutoSize = true;
            this.middleButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.middleButton.Location = new System.Drawing.Point(96, 3);
            this.middleButton.Name = StringResources.GetString(33492);
            this.middleButton.Size = new System.Drawing.Size(80, 24);
            this.middleButton.TabIndex = 2;
            // The caption comes from a resource. Clicking runs OnAddFolderClick, wired below.
            this.middleButton.Values.Text = StringResources.GetString(33525);
            this.middleButton.Visible = false;
            this.middleButton.Click += new System.EventHandler(this.OnAddFolderClick);
            // 
            // firstOptionCheckBox
            // 
            this.firstOptionCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstOptionCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.firstOptionCheckBox.Location = new System.Drawing.Point(182, 3);
            this.firstOptionCheckBox.Name = StringResources.GetString(33546);
            this.firstOptionCheckBox.Size = new System.Drawing.Size(78, 20);
            this.firstOptionCheckBox.TabIndex = 6;
            this.firstOptionCheckBox.Values.Text = StringResources.GetString(33583);
            // 
            // leftButton
            // 
            this.leftButton.AutoSize = true;
            this.leftButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leftButton.Location = new System.Drawing.Point(3, 3);
            this.leftButton.Name = StringResources.GetString(33602);
            this.leftButton.Size = new System.Drawing.Size(87, 24);
            this.leftButton.TabIndex = 1;
            this.leftButton.Values.Text = StringResources.GetString(33631);
            this.leftButton.Visible = false;
            // Cell (0,0). Like the other two row 0 buttons, it starts hidden.
            this.leftButton.Click += new System.EventHandler(this.OnAddFileClick);
            // 
            // verificationLabel
            // 
            this.verificationLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.verificationLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.verificationLabel.Location = new System.Drawing.Point(3, 29);
            this.verificationLabel.Name = StringResources.GetString(33648);
            this.verificationLabel.Size = new System.Drawing.Size(87, 24);
            this.verificationLabel.TabIndex = 8;
            // The caption for verificationCombo in the next cell.
            this.verificationLabel.Values.Text = StringResources.GetString(33683);
            // 
            // verificationCombo
            // 
            this.verificationCombo.Dock = System.Windows.Forms.DockStyle.Fill;
            // DropDownList lets the user only pick one of the listed items, with no typed text.
            // Every index OnVerificationChanged sees is therefore -1, 0, 1 or 2.
            this.verificationCombo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            // The open list is 161 pixels wide, about twice the 80-pixel box, so longer level
            // names fit.
            this.verificationCombo.DropDownWidth = 161;
            this.verificationCombo.FormattingEnabled = true;
            // The three levels come from string resources. OnVerificationChanged sees their
            // positions as SelectedIndex 0, 1 and 2.
            this.verificationCombo.Items.AddRange(new object[] {
            StringResources.GetString(21846),
            StringResources.GetString(33710),
            StringResources.GetString(33721)});
            // No SelectedIndex is set here, so the combo starts at -1 with nothing shown.
            // OnVerificationChanged does not run until something selects an item.
            this.verificationCombo.Location = new System.Drawing.Point(96, 29);
            this.verificationCombo.Name = StringResources.GetString(33730);
            this.verificationCombo.Size = new System.Drawing.Size(80, 21);
            this.verificationCombo.TabIndex = 9;
            this.verificationCombo.SelectedIndexChanged += new System.EventHandler(this.OnVerificationChanged);
            // 
            // infoLabel
            // 
            this.infoLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.infoLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.infoLabel.Location = new System.Drawing.Point(0, 167);
            this.infoLabel.Name = StringResources.GetString(33771);
            this.infoLabel.Size = new System.Drawing.Size(258, 20);
            this.infoLabel.TabIndex = 7;
            this.infoLabel.Values.Text = StringResources.GetString(33802);
            // 
            // FileList
            // 
            this.FileList.Dock = System.Windows.Forms.DockStyle.Top;
            this.FileList.FormattingEnabled = true;
            this.FileList.Location = new System.Drawing.Point(0, 0);
            this.FileList.Name = StringResources.GetString(33815);
            this.FileList.Size = new System.Drawing.Size(258, 82);
            this.FileList.TabIndex = 0;
            this.FileList.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.OnFileListDrawItem);
            // SelectedIndexChanged is raised for changes made by code as well as by the user,
            // including when the selected item is removed.
            this.FileList.SelectedIndexChanged += new System.EventHandler(this.OnFileListSelectedIndexChanged);
            // 
            // fileProgressBar
            // 
            this.fileProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.fileProgressBar.Location = new System.Drawing.Point(0, 187);
            this.fileProgressBar.Name = StringResources.GetString(33840);
            this.fileProgressBar.Size = new System.Drawing.Size(258, 21);
            this.fileProgressBar.TabIndex = 13;
            // 
            // noteLabel
            // 
            this.noteLabel.AutoSize = false;
            this.noteLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            // The font family name is read from a string resource, at 9 points.
            this.noteLabel.Font = new System.Drawing.Font(StringResources.GetString(14257), 9F);
            this.noteLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.noteLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.noteLabel.Location = new System.Drawing.Point(0, 208);
            this.noteLabel.Margin = new System.Windows.Forms.Padding(3);
            this.noteLabel.Name = StringResources.GetString(33875);
            // No Text is assigned here, so the label starts empty.
            this.noteLabel.Size = new System.Drawing.Size(258, 50);
            // 
            // settingsPage
            // 
            this.settingsPage.AutoScroll = true;
            // Index 0 in Controls is the front of the z-order. The checkboxes and eraseButton,
            // added before settingsPanel, therefore paint over that filled panel even though they
            // sit at fixed positions on top of it.
            this.settingsPage.Controls.Add(this.quickEraseCheckBox);
            this.settingsPage.Controls.Add(this.extraCheckBox);
            this.settingsPage.Controls.Add(this.progressBar);
            this.settingsPage.Controls.Add(this.eraseButton);
            this.settingsPage.Controls.Add(this.settingsPanel);
            this.settingsPage.Controls.Add(this.statusLabel);
            this.settingsPage.Location = new System.Drawing.Point(4, 25);
            this.settingsPage.Name = StringResources.GetString(33914);
            this.settingsPage.Size = new System.Drawing.Size(258, 253);
            this.settingsPage.TabIndex = 1;
            this.settingsPage.Text = StringResources.GetString(33941);
            this.settingsPage.UseVisualStyleBackColor = true;
            // 
            // quickEraseCheckBox
            // 
            this.quickEraseCheckBox.Checked = true;
            this.quickEraseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.quickEraseCheckBox.Location = new System.Drawing.Point(70, 42);
            this.quickEraseCheckBox.Name = StringResources.GetString(33964);
            this.quickEraseCheckBox.Size = new System.Drawing.Size(97, 20);
            this.quickEraseCheckBox.TabIndex = 14;
            this.quickEraseCheckBox.Values.Text = StringResources.GetString(34003);
            // 
            // extraCheckBox
            // 
            this.extraCheckBox.Checked = true;
            this.extraCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.extraCheckBox.Location = new System.Drawing.Point(20, 191);
            this.extraCheckBox.Name = StringResources.GetString(34028);
            this.extraCheckBox.Size = new System.Drawing.Size(128, 20);
            this.extraCheckBox.TabIndex = 12;
            this.extraCheckBox.Values.Text = StringResources.GetString(34067);
            this.extraCheckBox.Visible = false;
            // 
            // progressBar
            // 
            this.progressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.progressBar.Location = new System.Drawing.Point(0, 237);
            this.progressBar.Name = StringResources.GetString(34106);
            this.progressBar.Size = new System.Drawing.Size(258, 16);
            this.progressBar.TabIndex = 13;
            // 
            // eraseButton
            // 
            this.eraseButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            // A fixed position with no Dock, at x 70, the same left edge as quickEraseCheckBox
            // above it.
            this.eraseButton.Location = new System.Drawing.Point(70, 68);
            this.eraseButton.Name = StringResources.GetString(34141);
            this.eraseButton.Size = new System.Drawing.Size(83, 29);
            this.eraseButton.TabIndex = 10;
            this.eraseButton.Values.Text = StringResources.GetString(34166);
            // Clicking runs OnEraseClick.
            this.eraseButton.Click += new System.EventHandler(this.OnEraseClick);
            // 
            // settingsPanel
            // 
            this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.settingsPanel.Location = new System.Drawing.Point(0, 20);
            this.settingsPanel.Margin = new System.Windows.Forms.Padding(2);
            this.settingsPanel.Name = StringResources.GetString(30961);
            this.settingsPanel.Size = new System.Drawing.Size(258, 233);
            this.settingsPanel.TabIndex = 16;
            // 
            // statusLabel
            // 
            this.statusLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.statusLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.statusLabel.Location = new System.Drawing.Point(0, 0);
            this.statusLabel.Name = StringResources.GetString(34191);
            this.statusLabel.Size = new System.Drawing.Size(258, 20);
            this.statusLabel.TabIndex = 11;
            this.statusLabel.Values.Text = StringResources.GetString(15471);
            // 
            // DashboardPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            // Transparent so the parent's background shows behind any area mainPanel does not
            // cover.
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = StringResources.GetString(34234);
            this.Size = new System.Drawing.Size(266, 374);
            // Load is raised once, before the control is first shown, after this method has
            // created everything OnPanelLoad might touch.
            this.Load += new System.EventHandler(this.OnPanelLoad);
            ((System.ComponentModel.ISupportInitialize)(this.recorderCombo)).EndInit();
            // ResumeLayout(false) re-enables layout without applying it. The PerformLayout call
            // that follows applies the pending layout once, with every child already in place.
            this.headerLayout.ResumeLayout(false);
            this.headerLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.mainPanel.PerformLayout();
            // No PerformLayout follows for tabs or filesPage. Their layout waits until a later
            // layout pass, such as the one the parent triggers.
            this.tabs.ResumeLayout(false);
            this.filesPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filesPanel)).EndInit();
            this.filesPanel.ResumeLayout(false);
            this.filesPanel.PerformLayout();
            this.optionsLayout.ResumeLayout(false);
            this.optionsLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.verificationCombo)).EndInit();
            this.settingsPage.ResumeLayout(false);
            this.settingsPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.settingsPanel)).EndInit();
            // The outermost resume uses false as well, so the user control's own layout runs on
            // its next layout event, for example when it is shown, rather than here.
            this.ResumeLayout(false);
        }
    }
}
