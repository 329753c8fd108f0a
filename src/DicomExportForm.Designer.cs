using System.ComponentModel;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomExportForm : KryptonForm
    {
        private System.ComponentModel.IContainer components = null;

        private KryptonDataGridView previewGrid;
        private KryptonDataGridView destinationGrid;
        private KryptonHeader sourceHeader;
        private KryptonHeader destinationHeader;
        private ButtonSpecAny actionButtonSpec;
        private KryptonTextBox logTextBox;
        private Panel browserPanel;
        private KryptonTextBox hostTextBox;
        private KryptonTextBox nameTextBox;
        private KryptonTextBox archiveNameTextBox;
        private KryptonTextBox filePathBox;
        private KryptonComboBox deviceComboBox;
        private KryptonComboBox selectorCombo;
        private KryptonComboBox defaultComboBox;
        private KryptonComboBox modeComboBox;
        private KryptonComboBox encodingComboBox;
        private KryptonComboBox folderCombo;
        private KryptonComboBox namingComboBox;
        private KryptonComboBox exportModeBox;
        private KryptonComboBox formatBox;
        private KryptonComboBox optionComboBox;
        private DomainUpDown domainUpDown;
        private NumericUpDown copiesNumericUpDown;
        private KryptonCheckBox toggleCheckBox;
        private KryptonCheckBox autoStartCheckBox;
        private KryptonCheckBox minimizeCheckBox;
        private KryptonCheckBox overwriteCheckBox;
        private KryptonCheckBox startupCheckBox;
        private RadioButton firstRadioButton;
        private RadioButton networkRadio;
        private KryptonSplitContainer mainSplitter;
        private KryptonSplitContainer innerSplitter;
        private KryptonSplitContainer lowerSplitter;
        private TreeView deviceTree;
        private KryptonButton burnButton;
        private KryptonButton resetButton;
        private KryptonButton stopButton;
        private KryptonButton printPreviewButton;
        private KryptonButton printButton;
        private KryptonButton printPdfButton;
        private KryptonButton commandFileButton;
        private KryptonLabel moveLabel;
        private KryptonLabel queueLabel;
        private KryptonLabel helpLabel;
        private KryptonLabel detailLabel;
        private KryptonLabel paperLabel;
        private KryptonLabel statusLabel;
        private KryptonLabel summaryLabel;
        private LinkLabel mediaSettingsLink;
        private LinkLabel pageOptionsLink;
        private NotifyIcon trayIcon;
        private ContextMenuStrip trayMenu;
        private ToolStripMenuItem showMenuItem;
        private ContextMenuStrip gridMenu;
        private TabControl mainTabs;
        private TabPage ReportTab;
        private JobProgressPanel aeTitleSelectorView;
        private DicomTagGridControl Logger;
        private System.Windows.Forms.Timer pollTimer;
        private System.Windows.Forms.Timer statusTimer;
        private BackgroundWorker backgroundWorker;

        private DicomExportForm()
        {
            InitializeComponent();
            // Auto mode: every 3 s, OnImportClick checks the idle time and starts the countdown.
            this.cleanupTimer = new System.Threading.Timer(this.OnImportClick, null, 3000, 3000);
        }

        /// <summary>
        /// Settings are saved by the events a user raises (Click, SelectionChangeCommitted, Leave),
        /// so loading them at start saves nothing.
        /// The window in its plainest layout: the two study grids over the controls and the log,
        /// and one tab each for the burner panel, the PACS browser, the settings, the removable
        /// drives and the disc publisher.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.previewGrid = new KryptonDataGridView();
            this.destinationGrid = new KryptonDataGridView();
            this.sourceHeader = new KryptonHeader();
            this.destinationHeader = new KryptonHeader();
            this.actionButtonSpec = new ButtonSpecAny();
            this.logTextBox = new KryptonTextBox();
            this.browserPanel = new Panel();
            this.hostTextBox = new KryptonTextBox();
            this.nameTextBox = new KryptonTextBox();
            this.archiveNameTextBox = new KryptonTextBox();
            this.filePathBox = new KryptonTextBox();
            this.deviceComboBox = new KryptonComboBox();
            this.selectorCombo = new KryptonComboBox();
            this.defaultComboBox = new KryptonComboBox();
            this.modeComboBox = new KryptonComboBox();
            this.encodingComboBox = new KryptonComboBox();
            this.folderCombo = new KryptonComboBox();
            this.namingComboBox = new KryptonComboBox();
            this.exportModeBox = new KryptonComboBox();
            this.formatBox = new KryptonComboBox();
            this.optionComboBox = new KryptonComboBox();
            this.domainUpDown = new DomainUpDown();
            this.copiesNumericUpDown = new NumericUpDown();
            this.toggleCheckBox = new KryptonCheckBox();
            this.autoStartCheckBox = new KryptonCheckBox();
            this.minimizeCheckBox = new KryptonCheckBox();
            this.overwriteCheckBox = new KryptonCheckBox();
            this.startupCheckBox = new KryptonCheckBox();
            this.firstRadioButton = new RadioButton();
            this.networkRadio = new RadioButton();
            this.mainSplitter = new KryptonSplitContainer();
            this.innerSplitter = new KryptonSplitContainer();
            this.lowerSplitter = new KryptonSplitContainer();
            this.deviceTree = new TreeView();
            this.burnButton = new KryptonButton();
            this.resetButton = new KryptonButton();
            this.stopButton = new KryptonButton();
            this.printPreviewButton = new KryptonButton();
            this.printButton = new KryptonButton();
            this.printPdfButton = new KryptonButton();
            this.commandFileButton = new KryptonButton();
            this.moveLabel = new KryptonLabel();
            this.queueLabel = new KryptonLabel();
            this.helpLabel = new KryptonLabel();
            this.detailLabel = new KryptonLabel();
            this.paperLabel = new KryptonLabel();
            this.statusLabel = new KryptonLabel();
            this.summaryLabel = new KryptonLabel();
            this.mediaSettingsLink = new LinkLabel();
            this.pageOptionsLink = new LinkLabel();
            this.trayIcon = new NotifyIcon(this.components);
            this.trayMenu = new ContextMenuStrip(this.components);
            this.showMenuItem = new ToolStripMenuItem();
            this.gridMenu = new ContextMenuStrip(this.components);
            this.mainTabs = new TabControl();
            this.ReportTab = new TabPage();
            this.aeTitleSelectorView = new JobProgressPanel();
            this.Logger = new DicomTagGridControl();
            this.pollTimer = new System.Windows.Forms.Timer(this.components);
            this.statusTimer = new System.Windows.Forms.Timer(this.components);
            this.backgroundWorker = new BackgroundWorker();
            MenuStrip menu = new MenuStrip();
            TabPage studiesTab = new TabPage();
            TabPage pacsTab = new TabPage();
            TabPage settingsTab = new TabPage();
            TabPage drivesTab = new TabPage();
            TabPage publisherTab = new TabPage();
            FlowLayoutPanel controlsPanel = new FlowLayoutPanel();
            FlowLayoutPanel settingsPanel = new FlowLayoutPanel();
            FlowLayoutPanel drivesPanel = new FlowLayoutPanel();
            FlowLayoutPanel publisherPanel = new FlowLayoutPanel();
            KryptonButton saveDeviceButton = new KryptonButton();
            KryptonButton refreshStatusButton = new KryptonButton();
            KryptonButton openPageButton = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).BeginInit();
            this.SuspendLayout();
            //
            // menu
            //
            menu.Items.Add("1", null, new System.EventHandler(this.OnBrowseClick));
            menu.Items.Add("2", null, new System.EventHandler(this.OnAboutClicked));
            menu.Items.Add("3", null, new System.EventHandler(this.OnRestartClicked));
            //
            // the two grids: the preview list and the burn list. Their Name and Tag are the keys
            // that the code tells them apart by; the column names end in the Name's fifth
            // character.
            //
            this.previewGrid.Name = StringResources.GetString(11105);
            this.previewGrid.Tag = StringResources.GetString(11105);
            this.destinationGrid.Name = StringResources.GetString(13277);
            this.destinationGrid.Tag = StringResources.GetString(13277);
            AddGridColumns(this.previewGrid, StringResources.GetString(14819));
            AddGridColumns(this.destinationGrid, StringResources.GetString(11500));
            this.destinationGrid.Columns.Add(StringResources.GetString(37986), "");
            // The export reads the burn list's name and ID columns, and the label fields, by these names.
            this.destinationGrid.Columns[2].Name = StringResources.GetString(8962);
            this.destinationGrid.Columns[3].Name = StringResources.GetString(9073);
            foreach (int id in new int[] { 9990, 10015, 10040, 10067, 10096 })
                this.destinationGrid.Columns.Add(StringResources.GetString(id), StringResources.GetString(id));
            foreach (KryptonDataGridView grid in new KryptonDataGridView[] { this.previewGrid, this.destinationGrid })
            {
                grid.Dock = DockStyle.Fill;
                grid.AllowUserToAddRows = false;
                grid.ReadOnly = true;
                grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grid.ContextMenuStrip = this.gridMenu;
            }
            this.destinationGrid.AllowDrop = true;
            this.previewGrid.SelectionChanged += new System.EventHandler(this.OnSourceGridChanged);
            this.previewGrid.MouseDown += new MouseEventHandler(this.OnPrimaryGridMouseDown);
            this.previewGrid.MouseMove += new MouseEventHandler(this.OnPrimaryGridMouseMove);
            this.previewGrid.MouseUp += new MouseEventHandler(this.OnPrimaryGridMouseUp);
            this.destinationGrid.SelectionChanged += new System.EventHandler(this.OnDestinationGridChanged);
            this.destinationGrid.DragEnter += new DragEventHandler(this.OnGridDragEnter);
            this.destinationGrid.DragDrop += new DragEventHandler(this.OnGridDragDrop);
            this.gridMenu.Items.Add("");
            this.gridMenu.ItemClicked += new ToolStripItemClickedEventHandler(this.OnContextMenuItemClick);
            //
            // headers
            //
            this.sourceHeader.Dock = DockStyle.Top;
            this.actionButtonSpec.Visible = false;
            this.actionButtonSpec.Click += new System.EventHandler(this.OnMoveRowsClicked);
            this.sourceHeader.ButtonSpecs.Add(this.actionButtonSpec);
            this.destinationHeader.Dock = DockStyle.Top;
            //
            // splitters: grids above, controls and log below
            //
            this.mainSplitter.Size = new System.Drawing.Size(990, 640);
            this.mainSplitter.Dock = DockStyle.Fill;
            this.mainSplitter.Orientation = Orientation.Horizontal;
            this.mainSplitter.SplitterDistance = 380;
            this.mainSplitter.Panel1.Controls.Add(this.innerSplitter);
            this.mainSplitter.Panel2.Controls.Add(this.lowerSplitter);
            this.innerSplitter.Size = new System.Drawing.Size(990, 380);
            this.innerSplitter.Dock = DockStyle.Fill;
            this.innerSplitter.SplitterDistance = 495;
            this.innerSplitter.Panel1.Controls.Add(this.previewGrid);
            this.innerSplitter.Panel1.Controls.Add(this.sourceHeader);
            this.innerSplitter.Panel2.Controls.Add(this.destinationGrid);
            this.innerSplitter.Panel2.Controls.Add(this.destinationHeader);
            this.lowerSplitter.Size = new System.Drawing.Size(990, 255);
            this.lowerSplitter.Dock = DockStyle.Fill;
            this.lowerSplitter.SplitterDistance = 330;
            this.lowerSplitter.Panel1.Controls.Add(controlsPanel);
            this.lowerSplitter.Panel2.Controls.Add(this.browserPanel);
            //
            // controls beside the log: start, reset, the countdown and the page actions
            //
            controlsPanel.Dock = DockStyle.Fill;
            controlsPanel.AutoScroll = true;
            foreach (Button button in new Button[] { this.burnButton, this.resetButton, this.stopButton, openPageButton, this.printPdfButton, this.printPreviewButton, this.printButton })
                button.AutoSize = true;
            this.burnButton.Click += new System.EventHandler(this.OnBurnClicked);
            this.resetButton.Enabled = false;
            this.resetButton.Click += new System.EventHandler(this.ResetState);
            this.stopButton.Enabled = false;
            this.stopButton.Click += new System.EventHandler(this.OnStopClicked);
            this.moveLabel.Enabled = false;
            this.moveLabel.Visible = false;
            this.queueLabel.AutoSize = true;
            openPageButton.Click += new System.EventHandler(this.OnOpenPageClicked);
            this.printPdfButton.Click += new System.EventHandler(this.OnPrintPdfClicked);
            this.printPreviewButton.Click += new System.EventHandler(this.OnPrintPreviewClicked);
            this.printButton.Click += new System.EventHandler(this.OnPrintClicked);
            this.pageOptionsLink.Text = "1";
            this.pageOptionsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnPageOptionsClicked);
            controlsPanel.Controls.AddRange(new Control[] { this.burnButton, this.resetButton, this.stopButton, this.moveLabel, this.queueLabel, openPageButton, this.printPdfButton, this.printPreviewButton, this.printButton, this.pageOptionsLink });
            this.browserPanel.Dock = DockStyle.Fill;
            this.logTextBox.Multiline = true;
            this.logTextBox.ReadOnly = true;
            this.logTextBox.ScrollBars = ScrollBars.Vertical;
            this.logTextBox.Dock = DockStyle.Fill;
            this.browserPanel.Controls.Add(this.logTextBox);
            studiesTab.Controls.Add(this.mainSplitter);
            //
            // settings
            //
            settingsPanel.Dock = DockStyle.Fill;
            settingsPanel.FlowDirection = FlowDirection.TopDown;
            settingsPanel.AutoScroll = true;
            this.nameTextBox.Text = "104";
            this.hostTextBox.Leave += new System.EventHandler(this.OnConnectionSettingsLeave);
            this.nameTextBox.Leave += new System.EventHandler(this.OnConnectionSettingsLeave);
            this.deviceComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.deviceComboBox.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.deviceComboBox.SelectedIndexChanged += new System.EventHandler(this.UpdateDetailVisibility);
            this.deviceComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnSettingChanged);
            this.defaultComboBox.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.defaultComboBox.SelectionChangeCommitted += new System.EventHandler(this.OnSettingChanged);
            this.mediaSettingsLink.Text = "2";
            this.mediaSettingsLink.LinkClicked += new LinkLabelLinkClickedEventHandler(this.OnMediaSettingsClicked);
            this.selectorCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.selectorCombo.Items.AddRange(new object[] { "0", "1", "2" });
            this.selectorCombo.SelectedIndexChanged += new System.EventHandler(this.OnActionIndexChanged);
            this.toggleCheckBox.Click += new System.EventHandler(this.RefreshControlStates);
            this.modeComboBox.Leave += new System.EventHandler(this.OnIdleSecondsLeave);
            this.autoStartCheckBox.Click += new System.EventHandler(this.OnAutoStartClicked);
            this.domainUpDown.Leave += new System.EventHandler(this.OnSettingChanged);
            this.folderCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            this.folderCombo.SelectionChangeCommitted += new System.EventHandler(this.OnSettingChanged);
            this.encodingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.copiesNumericUpDown.Minimum = 1;
            this.optionComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.optionComboBox.Items.AddRange(new object[] { "1", "2", "3", "4", "5" });
            this.optionComboBox.SelectedIndex = 0;
            this.overwriteCheckBox.CheckedChanged += new System.EventHandler(this.OnZipCheckedChanged);
            this.namingComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.namingComboBox.Items.AddRange(new object[] { "0", "1", "2", "3" });
            this.namingComboBox.SelectedIndexChanged += new System.EventHandler(this.OnZipNamingChanged);
            settingsPanel.Controls.Add(this.hostTextBox);
            settingsPanel.Controls.Add(this.nameTextBox);
            settingsPanel.Controls.Add(this.deviceComboBox);
            settingsPanel.Controls.Add(this.detailLabel);
            settingsPanel.Controls.Add(this.defaultComboBox);
            settingsPanel.Controls.Add(this.mediaSettingsLink);
            settingsPanel.Controls.Add(this.paperLabel);
            settingsPanel.Controls.Add(this.selectorCombo);
            settingsPanel.Controls.Add(this.toggleCheckBox);
            settingsPanel.Controls.Add(this.helpLabel);
            settingsPanel.Controls.Add(this.modeComboBox);
            settingsPanel.Controls.Add(this.autoStartCheckBox);
            settingsPanel.Controls.Add(this.domainUpDown);
            settingsPanel.Controls.Add(this.folderCombo);
            settingsPanel.Controls.Add(this.encodingComboBox);
            settingsPanel.Controls.Add(this.copiesNumericUpDown);
            settingsPanel.Controls.Add(this.optionComboBox);
            settingsPanel.Controls.Add(this.overwriteCheckBox);
            settingsPanel.Controls.Add(this.namingComboBox);
            settingsPanel.Controls.Add(this.archiveNameTextBox);
            settingsPanel.Controls.Add(this.startupCheckBox);
            settingsTab.Controls.Add(settingsPanel);
            //
            // removable drives
            //
            this.deviceTree.Dock = DockStyle.Fill;
            this.deviceTree.AfterSelect += new TreeViewEventHandler(this.OnDeviceSelected);
            drivesPanel.Dock = DockStyle.Bottom;
            drivesPanel.AutoSize = true;
            saveDeviceButton.Click += new System.EventHandler(this.OnSaveClicked);
            this.minimizeCheckBox.Click += new System.EventHandler(this.OnSettingChanged);
            this.firstRadioButton.AutoSize = true;
            this.firstRadioButton.Click += new System.EventHandler(this.OnSettingChanged);
            this.networkRadio.AutoSize = true;
            this.networkRadio.Click += new System.EventHandler(this.OnSettingChanged);
            drivesPanel.Controls.AddRange(new Control[] { saveDeviceButton, this.minimizeCheckBox, this.firstRadioButton, this.networkRadio });
            drivesTab.Controls.Add(this.deviceTree);
            drivesTab.Enter += new System.EventHandler(this.OnDrivesTabEnter);
            drivesTab.Controls.Add(drivesPanel);
            //
            // disc publisher: status and command file
            //
            publisherPanel.Dock = DockStyle.Top;
            publisherPanel.AutoSize = true;
            refreshStatusButton.Click += new System.EventHandler(this.OnRefreshClick);
            this.formatBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.formatBox.SelectedIndexChanged += new System.EventHandler(this.OnFormatSelected);
            this.exportModeBox.DropDownStyle = ComboBoxStyle.DropDownList;
            this.exportModeBox.Items.AddRange(new object[] { "0", "1", "2", "3", "4", "5" });
            this.commandFileButton.Enabled = false;
            this.commandFileButton.Click += new System.EventHandler(this.OnExportClick);
            this.statusLabel.AutoSize = true;
            this.summaryLabel.AutoSize = true;
            publisherPanel.Controls.AddRange(new Control[] { refreshStatusButton, this.formatBox, this.exportModeBox, this.filePathBox, this.commandFileButton, this.statusLabel, this.summaryLabel });
            this.aeTitleSelectorView.Dock = DockStyle.Fill;
            publisherTab.Controls.Add(this.aeTitleSelectorView);
            publisherTab.Controls.Add(publisherPanel);
            this.pollTimer.Interval = 1000;
            this.pollTimer.Tick += new System.EventHandler(this.OnPollTimerTick);
            this.statusTimer.Interval = 1000;
            this.statusTimer.Enabled = true;
            this.statusTimer.Tick += new System.EventHandler(this.OnStatusTick);
            //
            // tabs
            //
            this.Logger.Dock = DockStyle.Fill;
            pacsTab.Controls.Add(this.Logger);
            this.mainTabs.Dock = DockStyle.Fill;
            this.mainTabs.TabPages.AddRange(new TabPage[] { studiesTab, this.ReportTab, pacsTab, settingsTab, drivesTab, publisherTab });
            // The captions are hidden: each header shows its place, counted from 1.
            for (int i = 0; i < this.mainTabs.TabPages.Count; i++)
                this.mainTabs.TabPages[i].Text = (i + 1).ToString();
            //
            // tray
            //
            this.showMenuItem.Text = StringResources.GetString(12281);
            this.showMenuItem.Click += new System.EventHandler(this.ToggleTrayVisibility);
            this.trayMenu.Items.Add(this.showMenuItem);
            this.trayIcon.ContextMenuStrip = this.trayMenu;
            this.trayIcon.Icon = System.Drawing.SystemIcons.Application;
            this.trayIcon.Visible = true;
            this.trayIcon.DoubleClick += new System.EventHandler(this.OnTrayToggleClicked);
            //
            // DicomExportForm
            //
            this.ClientSize = new System.Drawing.Size(1000, 700);
            this.Controls.Add(this.mainTabs);
            this.Controls.Add(menu);
            this.MainMenuStrip = menu;
            this.Load += new System.EventHandler(this.OnFormLoad);
            this.Resize += new System.EventHandler(this.OnMinimizeToTray);
            ((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.destinationGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.copiesNumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// The columns in the order the code reads them by index: the media folder, the export
        /// mark, name, ID, date, the status column given, count, description, modality, accession,
        /// physician, and the size last.
        /// </summary>
        private static void AddGridColumns(KryptonDataGridView grid, string statusColumn)
        {
            string suffix = grid.Name.Substring(4, 1);
            grid.Columns.Add("", "");
            grid.Columns.Add("", "");
            foreach (int id in new int[] { 11116, 11145, 11170 })
                grid.Columns.Add(StringResources.GetString(id) + suffix, StringResources.GetString(id));
            grid.Columns.Add(statusColumn, statusColumn);
            grid.Columns.Add(StringResources.GetString(11314) + suffix, StringResources.GetString(11314));
            foreach (int id in new int[] { 11193, 11218, 11241, 11268, 11299 })
                grid.Columns.Add(StringResources.GetString(id) + suffix, StringResources.GetString(id));
        }
    }
}
