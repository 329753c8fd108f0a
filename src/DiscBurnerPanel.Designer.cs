namespace Interop
{
    partial class DiscBurnerPanel
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DiscBurnerPanel));
            this.mainMenu = new System.Windows.Forms.MainMenu(this.components);
            this.actionsMenuItem = new System.Windows.Forms.MenuItem();
            this.refreshMenuItem = new System.Windows.Forms.MenuItem();
            this.separatorMenuItem1 = new System.Windows.Forms.MenuItem();
            this.idleMenuItem = new System.Windows.Forms.MenuItem();
            this.trayMenuItem = new System.Windows.Forms.MenuItem();
            this.validateMenuItem = new System.Windows.Forms.MenuItem();
            this.separatorMenuItem2 = new System.Windows.Forms.MenuItem();
            this.lockTrayMenuItem = new System.Windows.Forms.MenuItem();
            this.unlockTrayMenuItem = new System.Windows.Forms.MenuItem();
            this.DriveComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.SpeedComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.driveLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.speedLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.FileIconList = new System.Windows.Forms.ImageList(this.components);
            this.copyMenuItem = new System.Windows.Forms.MenuItem();
            this.spareMenuItem = new System.Windows.Forms.MenuItem();
            this.fileContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.burnStartButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.FolderDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.refreshCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.mainPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.tabControl = new PaletteTabControl();
            this.burnTabPage = new System.Windows.Forms.TabPage();
            this.filesGroupBox = new ComponentFactory.Krypton.Toolkit.KryptonGroupBox();
            this.filesTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.volumeLabelCaption = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.VolumeLabelBox = new System.Windows.Forms.TextBox();
            this.addFolderButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.addFileButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.clearButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.firstOptionCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.modeLabel = new ComponentFactory.Krypton.Toolkit.KryptonLabel();
            this.modeComboBox = new ComponentFactory.Krypton.Toolkit.KryptonComboBox();
            this.secondOptionCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.statusWrapLabel = new ComponentFactory.Krypton.Toolkit.KryptonWrapLabel();
            this.FileListView = new System.Windows.Forms.ListView();
            this.fileColumnHeader = new System.Windows.Forms.ColumnHeader();
            this.burnButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.burnProgressBar = new System.Windows.Forms.ProgressBar();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.statusPanel1 = new System.Windows.Forms.StatusBarPanel();
            this.statusPanel2 = new System.Windows.Forms.StatusBarPanel();
            this.statusPanel3 = new System.Windows.Forms.StatusBarPanel();
            this.toolsTabPage = new System.Windows.Forms.TabPage();
            this.toolsPanel = new ComponentFactory.Krypton.Toolkit.KryptonPanel();
            this.validateCheckBox = new ComponentFactory.Krypton.Toolkit.KryptonCheckBox();
            this.validateButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
            this.driveTableLayout = new System.Windows.Forms.TableLayoutPanel();
            this.backgroundTask = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.DriveComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).BeginInit();
            this.mainPanel.SuspendLayout();
            this.tabControl.SuspendLayout();
            this.burnTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupBox.Panel)).BeginInit();
            this.filesGroupBox.Panel.SuspendLayout();
            this.filesGroupBox.SuspendLayout();
            this.filesTableLayout.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel3)).BeginInit();
            this.toolsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.toolsPanel)).BeginInit();
            this.toolsPanel.SuspendLayout();
            this.driveTableLayout.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.actionsMenuItem,
            this.trayMenuItem});
            // 
            // actionsMenuItem
            // 
            this.actionsMenuItem.Index = 0;
            this.actionsMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.refreshMenuItem,
            this.separatorMenuItem1,
            this.idleMenuItem});
            this.actionsMenuItem.Text = StringResources.GetString(34284);
            // 
            // refreshMenuItem
            // 
            this.refreshMenuItem.Index = 0;
            this.refreshMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.refreshMenuItem.Text = StringResources.GetString(34295);
            this.refreshMenuItem.Click += new System.EventHandler(this.OnRefreshClick);
            // 
            // separatorMenuItem1
            // 
            this.separatorMenuItem1.Index = 1;
            this.separatorMenuItem1.Text = StringResources.GetString(34318);
            // 
            // idleMenuItem
            // 
            this.idleMenuItem.Index = 2;
            this.idleMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlX;
            this.idleMenuItem.Text = StringResources.GetString(34321);
            this.idleMenuItem.Click += new System.EventHandler(this.OnIdleEvent);
            // 
            // trayMenuItem
            // 
            this.trayMenuItem.Index = 1;
            this.trayMenuItem.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.validateMenuItem,
            this.separatorMenuItem2,
            this.lockTrayMenuItem,
            this.unlockTrayMenuItem});
            this.trayMenuItem.Text = StringResources.GetString(34330);
            // 
            // validateMenuItem
            // 
            this.validateMenuItem.Index = 0;
            this.validateMenuItem.Text = StringResources.GetString(34343);
            this.validateMenuItem.Click += new System.EventHandler(this.ValidateMedia);
            // 
            // separatorMenuItem2
            // 
            this.separatorMenuItem2.Index = 1;
            this.separatorMenuItem2.Text = StringResources.GetString(34318);
            // 
            // lockTrayMenuItem
            // 
            this.lockTrayMenuItem.Index = 2;
            this.lockTrayMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlJ;
            this.lockTrayMenuItem.Text = StringResources.GetString(34366);
            this.lockTrayMenuItem.Click += new System.EventHandler(this.OnTrayLockClick);
            // 
            // unlockTrayMenuItem
            // 
            this.unlockTrayMenuItem.Index = 3;
            this.unlockTrayMenuItem.Text = StringResources.GetString(34377);
            this.unlockTrayMenuItem.Click += new System.EventHandler(this.OnTrayUnlockClick);
            // 
            // DriveComboBox
            // 
            this.DriveComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.DriveComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.DriveComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.DriveComboBox.DropDownWidth = 288;
            this.DriveComboBox.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.DriveComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.DriveComboBox.Location = new System.Drawing.Point(180, 3);
            this.DriveComboBox.Name = StringResources.GetString(34398);
            this.DriveComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.DriveComboBox.Size = new System.Drawing.Size(171, 25);
            this.DriveComboBox.TabIndex = 15;
            this.DriveComboBox.SelectedIndexChanged += new System.EventHandler(this.OnDriveSelected);
            // 
            // SpeedComboBox
            // 
            this.SpeedComboBox.BackColor = System.Drawing.SystemColors.Window;
            this.SpeedComboBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.SpeedComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SpeedComboBox.DropDownWidth = 92;
            this.SpeedComboBox.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.SpeedComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.SpeedComboBox.Location = new System.Drawing.Point(180, 34);
            this.SpeedComboBox.Name = StringResources.GetString(34419);
            this.SpeedComboBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.SpeedComboBox.Size = new System.Drawing.Size(110, 25);
            this.SpeedComboBox.TabIndex = 13;
            // 
            // driveLabel
            // 
            this.driveLabel.BackColor = System.Drawing.SystemColors.Control;
            this.driveLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.driveLabel.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.driveLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.driveLabel.Location = new System.Drawing.Point(3, 3);
            this.driveLabel.Name = StringResources.GetString(34446);
            this.driveLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.driveLabel.Size = new System.Drawing.Size(102, 24);
            this.driveLabel.TabIndex = 16;
            this.driveLabel.Values.Text = StringResources.GetString(33055);
            // 
            // speedLabel
            // 
            this.speedLabel.BackColor = System.Drawing.SystemColors.Control;
            this.speedLabel.Cursor = System.Windows.Forms.Cursors.Default;
            this.speedLabel.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.speedLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.speedLabel.Location = new System.Drawing.Point(3, 34);
            this.speedLabel.Name = StringResources.GetString(34469);
            this.speedLabel.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.speedLabel.Size = new System.Drawing.Size(93, 24);
            this.speedLabel.TabIndex = 14;
            this.speedLabel.Values.Text = StringResources.GetString(34496);
            // 
            // FileIconList
            // 
            this.FileIconList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject(StringResources.GetString(34519))));
            this.FileIconList.TransparentColor = System.Drawing.Color.Transparent;
            this.FileIconList.Images.SetKeyName(0, "");
            this.FileIconList.Images.SetKeyName(1, "");
            this.FileIconList.Images.SetKeyName(2, "");
            this.FileIconList.Images.SetKeyName(3, "");
            // 
            // copyMenuItem
            // 
            this.copyMenuItem.Index = -1;
            this.copyMenuItem.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            this.copyMenuItem.Text = StringResources.GetString(34564);
            // 
            // spareMenuItem
            // 
            this.spareMenuItem.Index = -1;
            this.spareMenuItem.Text = "";
            // 
            // burnStartButton
            // 
            this.burnStartButton.BackColor = System.Drawing.SystemColors.Control;
            this.burnStartButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.burnStartButton.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.burnStartButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.burnStartButton.Location = new System.Drawing.Point(180, 65);
            this.burnStartButton.Name = StringResources.GetString(16247);
            this.burnStartButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.burnStartButton.Size = new System.Drawing.Size(120, 14);
            this.burnStartButton.TabIndex = 126;
            this.burnStartButton.Values.Text = StringResources.GetString(32286);
            this.burnStartButton.Visible = false;
            this.burnStartButton.Click += new System.EventHandler(this.OnBurnStarted);
            // 
            // refreshCheckBox
            // 
            this.refreshCheckBox.BackColor = System.Drawing.SystemColors.Control;
            this.refreshCheckBox.Cursor = System.Windows.Forms.Cursors.Default;
            this.refreshCheckBox.Font = new System.Drawing.Font(StringResources.GetString(34595), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.refreshCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.refreshCheckBox.Location = new System.Drawing.Point(3, 65);
            this.refreshCheckBox.Name = StringResources.GetString(34606);
            this.refreshCheckBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.refreshCheckBox.Size = new System.Drawing.Size(157, 14);
            this.refreshCheckBox.TabIndex = 149;
            this.refreshCheckBox.Values.Text = StringResources.GetString(34633);
            this.refreshCheckBox.Visible = false;
            this.refreshCheckBox.CheckedChanged += new System.EventHandler(this.OnRefreshRequested);
            // 
            // mainPanel
            // 
            this.mainPanel.Controls.Add(this.tabControl);
            this.mainPanel.Controls.Add(this.driveTableLayout);
            this.mainPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mainPanel.Location = new System.Drawing.Point(0, 0);
            this.mainPanel.Name = StringResources.GetString(30961);
            this.mainPanel.Size = new System.Drawing.Size(354, 411);
            this.mainPanel.TabIndex = 150;
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.burnTabPage);
            this.tabControl.Controls.Add(this.toolsTabPage);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControl.Location = new System.Drawing.Point(0, 68);
            this.tabControl.Name = StringResources.GetString(1854);
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(354, 343);
            this.tabControl.TabIndex = 150;
            // 
            // burnTabPage
            // 
            this.burnTabPage.Controls.Add(this.filesGroupBox);
            this.burnTabPage.Controls.Add(this.burnProgressBar);
            this.burnTabPage.Controls.Add(this.statusBar);
            this.burnTabPage.Location = new System.Drawing.Point(4, 29);
            this.burnTabPage.Name = StringResources.GetString(1877);
            this.burnTabPage.Size = new System.Drawing.Size(346, 310);
            this.burnTabPage.TabIndex = 0;
            this.burnTabPage.Text = StringResources.GetString(33265);
            this.burnTabPage.UseVisualStyleBackColor = true;
            // 
            // filesGroupBox
            // 
            this.filesGroupBox.CaptionOverlap = 0D;
            this.filesGroupBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filesGroupBox.GroupBorderStyle = ((ComponentFactory.Krypton.Toolkit.PaletteBorderStyle)(54));
            this.filesGroupBox.Location = new System.Drawing.Point(0, 0);
            this.filesGroupBox.Margin = new System.Windows.Forms.Padding(0);
            this.filesGroupBox.Name = StringResources.GetString(2366);
            // 
            // filesGroupBox.Panel
            // 
            this.filesGroupBox.Panel.Controls.Add(this.filesTableLayout);
            this.filesGroupBox.Panel.Controls.Add(this.statusWrapLabel);
            this.filesGroupBox.Panel.Controls.Add(this.FileListView);
            this.filesGroupBox.Panel.Controls.Add(this.burnButton);
            this.filesGroupBox.Size = new System.Drawing.Size(346, 262);
            this.filesGroupBox.TabIndex = 131;
            this.filesGroupBox.Values.Heading = StringResources.GetString(34672);
            // 
            // filesTableLayout
            // 
            this.filesTableLayout.AutoSize = true;
            this.filesTableLayout.BackColor = System.Drawing.Color.Transparent;
            this.filesTableLayout.ColumnCount = 3;
            this.filesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.filesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.filesTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.filesTableLayout.Controls.Add(this.volumeLabelCaption, 0, 1);
            this.filesTableLayout.Controls.Add(this.VolumeLabelBox, 1, 1);
            this.filesTableLayout.Controls.Add(this.addFolderButton, 1, 0);
            this.filesTableLayout.Controls.Add(this.addFileButton, 0, 0);
            this.filesTableLayout.Controls.Add(this.clearButton, 2, 0);
            this.filesTableLayout.Controls.Add(this.firstOptionCheckBox, 2, 1);
            this.filesTableLayout.Controls.Add(this.modeLabel, 0, 2);
            this.filesTableLayout.Controls.Add(this.modeComboBox, 1, 2);
            this.filesTableLayout.Controls.Add(this.secondOptionCheckBox, 2, 2);
            this.filesTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.filesTableLayout.Location = new System.Drawing.Point(0, 118);
            this.filesTableLayout.Name = StringResources.GetString(19136);
            this.filesTableLayout.RowCount = 3;
            this.filesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filesTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.filesTableLayout.Size = new System.Drawing.Size(344, 101);
            this.filesTableLayout.TabIndex = 11;
            // 
            // volumeLabelCaption
            // 
            this.volumeLabelCaption.Dock = System.Windows.Forms.DockStyle.Fill;
            this.volumeLabelCaption.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.volumeLabelCaption.Location = new System.Drawing.Point(4, 40);
            this.volumeLabelCaption.Margin = new System.Windows.Forms.Padding(4);
            this.volumeLabelCaption.Name = StringResources.GetString(2073);
            this.volumeLabelCaption.Size = new System.Drawing.Size(108, 24);
            this.volumeLabelCaption.TabIndex = 4;
            this.volumeLabelCaption.Values.Text = StringResources.GetString(33315);
            // 
            // VolumeLabelBox
            // 
            this.VolumeLabelBox.AllowDrop = true;
            this.VolumeLabelBox.BackColor = System.Drawing.SystemColors.Window;
            this.VolumeLabelBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.VolumeLabelBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VolumeLabelBox.Font = new System.Drawing.Font(StringResources.GetString(34595), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.VolumeLabelBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.VolumeLabelBox.Location = new System.Drawing.Point(119, 39);
            this.VolumeLabelBox.MaxLength = 32;
            this.VolumeLabelBox.Name = StringResources.GetString(34745);
            this.VolumeLabelBox.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.VolumeLabelBox.Size = new System.Drawing.Size(112, 24);
            this.VolumeLabelBox.TabIndex = 146;
            this.VolumeLabelBox.Text = StringResources.GetString(33473);
            // 
            // addFolderButton
            // 
            this.addFolderButton.AutoSize = true;
            this.addFolderButton.BackColor = System.Drawing.SystemColors.Control;
            this.addFolderButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.addFolderButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addFolderButton.Font = new System.Drawing.Font(StringResources.GetString(34595), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFolderButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.addFolderButton.Location = new System.Drawing.Point(119, 3);
            this.addFolderButton.Name = StringResources.GetString(34768);
            this.addFolderButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addFolderButton.Size = new System.Drawing.Size(112, 30);
            this.addFolderButton.TabIndex = 148;
            this.addFolderButton.Values.Text = StringResources.GetString(34793);
            this.addFolderButton.Click += new System.EventHandler(this.OnBrowseFolderClick);
            // 
            // addFileButton
            // 
            this.addFileButton.AutoSize = true;
            this.addFileButton.BackColor = System.Drawing.SystemColors.Control;
            this.addFileButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.addFileButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.addFileButton.Font = new System.Drawing.Font(StringResources.GetString(34595), 8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addFileButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.addFileButton.Location = new System.Drawing.Point(3, 3);
            this.addFileButton.Name = StringResources.GetString(34814);
            this.addFileButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.addFileButton.Size = new System.Drawing.Size(110, 30);
            this.addFileButton.TabIndex = 145;
            this.addFileButton.Values.Text = StringResources.GetString(34835);
            this.addFileButton.Click += new System.EventHandler(this.OnAddFileClick);
            // 
            // clearButton
            // 
            this.clearButton.AutoSize = true;
            this.clearButton.Dock = System.Windows.Forms.DockStyle.Fill;
            this.clearButton.Location = new System.Drawing.Point(238, 4);
            this.clearButton.Margin = new System.Windows.Forms.Padding(4);
            this.clearButton.Name = StringResources.GetString(34852);
            this.clearButton.Size = new System.Drawing.Size(102, 28);
            this.clearButton.TabIndex = 3;
            this.clearButton.Values.Text = StringResources.GetString(29322);
            this.clearButton.Click += new System.EventHandler(this.OnClearClick);
            // 
            // firstOptionCheckBox
            // 
            this.firstOptionCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.firstOptionCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.firstOptionCheckBox.Location = new System.Drawing.Point(238, 40);
            this.firstOptionCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.firstOptionCheckBox.Name = StringResources.GetString(33546);
            this.firstOptionCheckBox.Size = new System.Drawing.Size(102, 24);
            this.firstOptionCheckBox.TabIndex = 6;
            this.firstOptionCheckBox.Values.Text = StringResources.GetString(34881);
            // 
            // modeLabel
            // 
            this.modeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modeLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.modeLabel.Location = new System.Drawing.Point(4, 72);
            this.modeLabel.Margin = new System.Windows.Forms.Padding(4);
            this.modeLabel.Name = StringResources.GetString(33648);
            this.modeLabel.Size = new System.Drawing.Size(108, 25);
            this.modeLabel.TabIndex = 8;
            this.modeLabel.Values.Text = StringResources.GetString(33683);
            // 
            // modeComboBox
            // 
            this.modeComboBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.modeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.modeComboBox.DropDownWidth = 161;
            this.modeComboBox.FormattingEnabled = true;
            this.modeComboBox.Items.AddRange(new object[] {
            StringResources.GetString(21846),
            StringResources.GetString(33710),
            StringResources.GetString(33721)});
            this.modeComboBox.Location = new System.Drawing.Point(120, 72);
            this.modeComboBox.Margin = new System.Windows.Forms.Padding(4);
            this.modeComboBox.Name = StringResources.GetString(33730);
            this.modeComboBox.Size = new System.Drawing.Size(110, 25);
            this.modeComboBox.TabIndex = 9;
            // 
            // secondOptionCheckBox
            // 
            this.secondOptionCheckBox.Checked = true;
            this.secondOptionCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.secondOptionCheckBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.secondOptionCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.secondOptionCheckBox.Location = new System.Drawing.Point(237, 71);
            this.secondOptionCheckBox.Name = StringResources.GetString(34900);
            this.secondOptionCheckBox.Size = new System.Drawing.Size(104, 27);
            this.secondOptionCheckBox.TabIndex = 149;
            this.secondOptionCheckBox.Values.Text = StringResources.GetString(33369);
            // 
            // statusWrapLabel
            // 
            this.statusWrapLabel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.statusWrapLabel.Font = new System.Drawing.Font(StringResources.GetString(14257), 9F);
            this.statusWrapLabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(57)))), ((int)(((byte)(91)))));
            this.statusWrapLabel.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.statusWrapLabel.Location = new System.Drawing.Point(0, 215);
            this.statusWrapLabel.Margin = new System.Windows.Forms.Padding(4);
            this.statusWrapLabel.Name = StringResources.GetString(33875);
            this.statusWrapLabel.Size = new System.Drawing.Size(0, 20);
            // 
            // FileListView
            // 
            this.FileListView.AllowDrop = true;
            this.FileListView.AutoArrange = false;
            this.FileListView.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.FileListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.fileColumnHeader});
            this.FileListView.Dock = System.Windows.Forms.DockStyle.Top;
            this.FileListView.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.FileListView.FullRowSelect = true;
            this.FileListView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.FileListView.Location = new System.Drawing.Point(0, 0);
            this.FileListView.Name = StringResources.GetString(34937);
            this.FileListView.Size = new System.Drawing.Size(344, 118);
            this.FileListView.SmallImageList = this.FileIconList;
            this.FileListView.TabIndex = 25;
            this.FileListView.UseCompatibleStateImageBehavior = false;
            this.FileListView.View = System.Windows.Forms.View.Details;
            // 
            // fileColumnHeader
            // 
            this.fileColumnHeader.Text = StringResources.GetString(34964);
            this.fileColumnHeader.Width = 301;
            // 
            // burnButton
            // 
            this.burnButton.AutoSize = true;
            this.burnButton.BackColor = System.Drawing.SystemColors.Control;
            this.burnButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.burnButton.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.burnButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.burnButton.Location = new System.Drawing.Point(237, 71);
            this.burnButton.Name = StringResources.GetString(34995);
            this.burnButton.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.burnButton.Size = new System.Drawing.Size(104, 29);
            this.burnButton.TabIndex = 125;
            this.burnButton.Values.Text = StringResources.GetString(35020);
            this.burnButton.Visible = false;
            this.burnButton.Click += new System.EventHandler(this.OnBurnClick);
            // 
            // burnProgressBar
            // 
            this.burnProgressBar.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.burnProgressBar.Location = new System.Drawing.Point(0, 262);
            this.burnProgressBar.Name = StringResources.GetString(35029);
            this.burnProgressBar.Size = new System.Drawing.Size(346, 25);
            this.burnProgressBar.TabIndex = 129;
            // 
            // statusBar
            // 
            this.statusBar.AccessibleRole = System.Windows.Forms.AccessibleRole.TitleBar;
            this.statusBar.Font = new System.Drawing.Font(StringResources.GetString(5656), 8.25F);
            this.statusBar.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.statusBar.Location = new System.Drawing.Point(0, 287);
            this.statusBar.Name = StringResources.GetString(35046);
            this.statusBar.Panels.AddRange(new System.Windows.Forms.StatusBarPanel[] {
            this.statusPanel1,
            this.statusPanel2,
            this.statusPanel3});
            this.statusBar.ShowPanels = true;
            this.statusBar.Size = new System.Drawing.Size(346, 23);
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 130;
            this.statusBar.Visible = false;
            // 
            // statusPanel1
            // 
            this.statusPanel1.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusPanel1.Name = StringResources.GetString(35065);
            this.statusPanel1.Width = 10;
            // 
            // statusPanel2
            // 
            this.statusPanel2.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusPanel2.Name = StringResources.GetString(35096);
            this.statusPanel2.Width = 10;
            // 
            // statusPanel3
            // 
            this.statusPanel3.AutoSize = System.Windows.Forms.StatusBarPanelAutoSize.Contents;
            this.statusPanel3.Name = StringResources.GetString(35127);
            this.statusPanel3.Width = 10;
            // 
            // toolsTabPage
            // 
            this.toolsTabPage.Controls.Add(this.toolsPanel);
            this.toolsTabPage.Location = new System.Drawing.Point(4, 29);
            this.toolsTabPage.Name = StringResources.GetString(3118);
            this.toolsTabPage.Size = new System.Drawing.Size(346, 310);
            this.toolsTabPage.TabIndex = 1;
            this.toolsTabPage.Text = StringResources.GetString(33941);
            this.toolsTabPage.UseVisualStyleBackColor = true;
            // 
            // toolsPanel
            // 
            this.toolsPanel.Controls.Add(this.validateCheckBox);
            this.toolsPanel.Controls.Add(this.validateButton);
            this.toolsPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.toolsPanel.Location = new System.Drawing.Point(0, 0);
            this.toolsPanel.Name = StringResources.GetString(17277);
            this.toolsPanel.Size = new System.Drawing.Size(346, 310);
            this.toolsPanel.TabIndex = 151;
            // 
            // validateCheckBox
            // 
            this.validateCheckBox.Checked = true;
            this.validateCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
            this.validateCheckBox.LabelStyle = ComponentFactory.Krypton.Toolkit.LabelStyle.NormalPanel;
            this.validateCheckBox.Location = new System.Drawing.Point(72, 35);
            this.validateCheckBox.Margin = new System.Windows.Forms.Padding(4);
            this.validateCheckBox.Name = StringResources.GetString(33964);
            this.validateCheckBox.Size = new System.Drawing.Size(116, 24);
            this.validateCheckBox.TabIndex = 16;
            this.validateCheckBox.Values.Text = StringResources.GetString(34003);
            // 
            // validateButton
            // 
            this.validateButton.ButtonStyle = ComponentFactory.Krypton.Toolkit.ButtonStyle.Alternate;
            this.validateButton.Location = new System.Drawing.Point(72, 67);
            this.validateButton.Margin = new System.Windows.Forms.Padding(4);
            this.validateButton.Name = StringResources.GetString(34141);
            this.validateButton.Size = new System.Drawing.Size(111, 36);
            this.validateButton.TabIndex = 15;
            this.validateButton.Values.Text = StringResources.GetString(34166);
            this.validateButton.Click += new System.EventHandler(this.ValidateMedia);
            // 
            // driveTableLayout
            // 
            this.driveTableLayout.BackColor = System.Drawing.Color.White;
            this.driveTableLayout.ColumnCount = 2;
            this.driveTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.driveTableLayout.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.driveTableLayout.Controls.Add(this.driveLabel, 0, 0);
            this.driveTableLayout.Controls.Add(this.DriveComboBox, 1, 0);
            this.driveTableLayout.Controls.Add(this.speedLabel, 0, 1);
            this.driveTableLayout.Controls.Add(this.SpeedComboBox, 1, 1);
            this.driveTableLayout.Dock = System.Windows.Forms.DockStyle.Top;
            this.driveTableLayout.Location = new System.Drawing.Point(0, 0);
            this.driveTableLayout.Name = StringResources.GetString(33171);
            this.driveTableLayout.RowCount = 2;
            this.driveTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.driveTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.driveTableLayout.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.driveTableLayout.Size = new System.Drawing.Size(354, 68);
            this.driveTableLayout.TabIndex = 151;
            // 
            // backgroundTask
            // 
            this.backgroundTask.WorkerSupportsCancellation = true;
            this.backgroundTask.DoWork += new System.ComponentModel.DoWorkEventHandler(this.OnBackgroundWork);
            this.backgroundTask.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.OnBackgroundWorkCompleted);
            // 
            // DiscBurnerPanel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.mainPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = StringResources.GetString(35158);
            this.Size = new System.Drawing.Size(354, 411);
            this.Load += new System.EventHandler(this.OnLoadDevices);
            ((System.ComponentModel.ISupportInitialize)(this.DriveComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SpeedComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainPanel)).EndInit();
            this.mainPanel.ResumeLayout(false);
            this.tabControl.ResumeLayout(false);
            this.burnTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupBox.Panel)).EndInit();
            this.filesGroupBox.Panel.ResumeLayout(false);
            this.filesGroupBox.Panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.filesGroupBox)).EndInit();
            this.filesGroupBox.ResumeLayout(false);
            this.filesTableLayout.ResumeLayout(false);
            this.filesTableLayout.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.modeComboBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.statusPanel3)).EndInit();
            this.toolsTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.toolsPanel)).EndInit();
            this.toolsPanel.ResumeLayout(false);
            this.toolsPanel.PerformLayout();
            this.driveTableLayout.ResumeLayout(false);
            this.driveTableLayout.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
