#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;

#endregion

namespace Interop
{
    /// <summary>
    ///     Paneel met de instellingen, de voortgang en de onderdelen van een taak
    /// </summary>
    public sealed class JobProgressPanel : UserControl
    {
        #region Delegates

        public delegate void StatusChangedHandler(string sender);

        #endregion

        #region Private Fields

        private PageSettings _dvState;
        private Profile _profile;
        private string _volumeLabelString, _folderPath;
        private System.ComponentModel.IContainer components = null;
        private KryptonLabel information;
        private KryptonLabel kryptonLabel1;
        private KryptonGroupBox kryptonSeriesWaiting;
        private KryptonLabel kryptonSeriesWaitingLabel;
        private KryptonButton nextStep;
        private ComboBox drives;
        private KryptonLabel kryptonLabel2;
        private KryptonLabel kryptonLabel3;
        private System.Windows.Forms.ListView listWaiting;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader6;
        private KryptonLabel kryptonBytesLabel;
        private KryptonGroupBox kryptonSeriesToWait;
        private ProgressBar progressBar1;
        private KryptonLabel kryptonLabel6;
        private KryptonLabel kryptonLabel5;
        private KryptonLabel kryptonLabel4;
        private KryptonLabel kryptonLabel7;
        private ProgressBar progressBar2;
        private System.Windows.Forms.Timer timer1;
        private KryptonButton cancelButton;
        private KryptonGroupBox panel1;

        #endregion

        #region Public Constructors

        /// <summary>
        ///     De constructor
        /// </summary>
        public JobProgressPanel()
        {
            InitializeComponent();
        }

        public void SetTitle(string title)
        {
        }

        /// <summary>
        ///     Toon de gegevens
        /// </summary>
        /// <param name="state">De info</param>
        /// <param name="folderPath">De opgegeven map</param>
        public void Bind(PageSettings state, string folderPath)
        {
            // A null state hides both stage groups and drops the previous _dvState and _profile,
            // so the timer no longer refreshes the previous job.
            if (state == null)
            {
                _dvState = null;
                _profile = null;
                kryptonSeriesWaiting.Visible = false;
                kryptonSeriesToWait.Visible = false;
                panel1.Text = StringResources.GetString(22604);
                information.Text = "";
            }
            else
            {
                kryptonSeriesWaiting.Visible = true;
                kryptonSeriesToWait.Visible = true;
                _dvState = state;
                _folderPath = folderPath;
                // The profile is opened under a prefixed copy of the job's Caption, not under the
                // folder path.
                _volumeLabelString = string.Concat(StringResources.GetString(12991), _dvState.Caption);
                _profile = new Profile(_volumeLabelString);
                // The list is cleared before a new job is bound, so rows from the previous job are
                // never kept.
                listWaiting.Items.Clear();
                _profile.LoadSettings();
                addUniqueItemsToWaitList();
                updateEstimatedInformationForConfigSettings();
            }
        }

        #endregion

        #region Private Methods

        private void listWaitingChanged(object sender, EventArgs e)
        {
            ShowSelectedEntry();
        }

        private void putInControlBarChart(SensorRecord record, ProgressBar bar, KryptonLabel label)
        {
            int statusTextId;
            var knownMode = true;
            var showProgress = true;
            if (record.Mode == JobStageStatus.Starting)
                statusTextId = 22859;
            else if (record.Mode == JobStageStatus.Running)
                statusTextId = 22878;
            else if (record.Mode == JobStageStatus.Paused)
                statusTextId = 22893;
            else if (record.Mode == JobStageStatus.Stopping)
            {
                // A stage that is stopping keeps its status text, but its bar is reset to 0.
                statusTextId = 22912;
                showProgress = false;
            }
            else if (record.Mode == JobStageStatus.Stopped)
                statusTextId = 22937;
            else if (record.Mode == JobStageStatus.Failed)
                statusTextId = 22964;
            else if (record.Mode == JobStageStatus.Retrying)
                statusTextId = 22995;
            else if (record.Mode == JobStageStatus.Cancelled)
                statusTextId = 23022;
            else
            {
                // An unrecognised mode still sets the bar text, but the label is cleared and the
                // bar shows no progress.
                statusTextId = 23053;
                knownMode = false;
                showProgress = false;
            }

            label.Text = knownMode
                ? string.Concat(new object[]
                {
                    StringResources.GetString(22837), record.Caption,
                    StringResources.GetString(22846), record.Options
                })
                : "";
            bar.Text = StringResources.GetString(statusTextId);
            // Flags is converted to int and assigned to ProgressBar.Value, which throws unless the
            // result lies between Minimum and Maximum (0 to 100 unless the designer sets
            // otherwise). Stopping and unknown modes always show 0.
            bar.Value = showProgress ? Convert.ToInt32(record.Flags) : 0;
        }

        /// <summary>
        /// Reloads every stage, but only the first two get a bar and labels. Any further stages are
        /// loaded and not shown.
        /// </summary>
        private void updateEstimatedInformationForConfigSettings()
        {
            if (_profile != null)
            {
                foreach (SensorRecord page in _profile.Pages)
                    page.Load();

                if (_profile.Pages.Count >= 1)
                {
                    var item = _profile.Pages[0] as SensorRecord;
                    kryptonLabel7.Text = string.Concat(item.Title, StringResources.GetString(6709), item.GroupName);
                    putInControlBarChart(item, progressBar1, kryptonLabel5);
                    kryptonLabel5.Show();
                    kryptonLabel7.Show();
                    progressBar1.Show();
                }
                else
                {
                    kryptonLabel5.Hide();
                    kryptonLabel7.Hide();
                    progressBar1.Hide();
                }

                if (_profile.Pages.Count >= 2)
                {
                    var item = _profile.Pages[1] as SensorRecord;
                    kryptonLabel4.Text = string.Concat(item.Title, StringResources.GetString(6709), item.GroupName);
                    putInControlBarChart(item, progressBar2, kryptonLabel6);
                    kryptonLabel6.Show();
                    kryptonLabel4.Show();
                    progressBar2.Show();
                }
                else
                {
                    kryptonLabel6.Hide();
                    kryptonLabel4.Hide();
                    progressBar2.Hide();
                }
            }

            // The information text reads from _profile without a null check. This holds because
            // Bind always creates _profile together with _dvState.
            if (_dvState != null)
            {
                _dvState.LoadSettings();
                panel1.Text = _dvState.Name;
                information.Text = string.Concat(new object[]
                {
                    StringResources.GetString(23062), _profile.Title,
                    StringResources.GetString(23083), _profile.Description,
                    StringResources.GetString(23122), _profile.Owner,
                    StringResources.GetString(23159), _dvState.Summary,
                    StringResources.GetString(23178), _dvState.Style.ToString(),
                    StringResources.GetString(23205), _dvState.Height,
                    StringResources.GetString(23208)
                });
                // Refreshes the entry details on every tick, so they follow changes in the profile
                // while the same row stays selected.
                ShowSelectedEntry();
            }
        }

        /// <summary>
        /// Writes a request file named after the selected entry, or after the first entry if none
        /// is selected. With an empty list it does nothing. An existing file is never overwritten,
        /// so a second click for the same entry does nothing.
        /// </summary>
        private void nextStep_Click(object sender, EventArgs e)
        {
            string location;
            if (listWaiting.Items.Count == 0)
                return;
            if (listWaiting.SelectedItems.Count > 0)
                location = Path.GetFileName(listWaiting.SelectedItems[0].Text);
            else
                location = Path.GetFileName(listWaiting.Items[0].Text);
            var requestFile = string.Concat(StringResources.GetString(23247), location, StringResources.GetString(12675));
            if (!File.Exists(requestFile))
            {
                TextWriter writer = new StreamWriter(requestFile, false, System.Text.Encoding.Unicode);
                if (writer != null)
                {
                    var knownOption = true;
                    int firstLineId = 0, secondLineId = 0;
                    // The combo box holds the four options added in JobProgressPanel_Load, so
                    // indexes 0 to 3 are the only ones expected. Options 1 to 3 share the same
                    // second line and differ only in the first.
                    switch (drives.SelectedIndex)
                    {
                        case 0:
                            firstLineId = 23276;
                            secondLineId = 12860;
                            break;
                        case 1:
                            firstLineId = 23303;
                            secondLineId = 23344;
                            break;
                        case 2:
                            firstLineId = 23361;
                            secondLineId = 23344;
                            break;
                        case 3:
                            firstLineId = 23400;
                            secondLineId = 23344;
                            break;
                        default:
                            knownOption = false;
                            break;
                    }

                    // With an unknown option the file is still created, but it stays empty. It
                    // then blocks later requests for that entry, because of the File.Exists check.
                    if (knownOption)
                    {
                        writer.WriteLine(StringResources.GetString(firstLineId));
                        writer.WriteLine(StringResources.GetString(secondLineId));
                        // _dvState is set by Bind with a non-null state, which also fills the list;
                        // Bind with null clears it and hides this button's group.
                        writer.WriteLine(string.Concat(StringResources.GetString(12751), _dvState.Name));
                    }

                    // Close is skipped if a write throws, which leaves the file handle open and
                    // the file only partly written.
                    writer.Close();
                }
            }
        }

        /// <summary>
        /// Entries are matched to the selected list row by Location text. If no entry matches, the
        /// detail labels keep their previous text.
        /// </summary>
        private void ShowSelectedEntry()
        {
            if (listWaiting.SelectedItems.Count > 0)
                foreach (ChannelRecord entry in _profile.Entries)
                    if (entry.Location == listWaiting.SelectedItems[0].Text)
                    {
                        entry.Load();
                        // When Count is zero, the count prefix is left out and the Author is shown
                        // next to the Tag instead.
                        if (entry.Count != 0u)
                        {
                            kryptonBytesLabel.Text = string.Concat(new string[]
                            {
                                entry.Count.ToString(), StringResources.GetString(23439),
                                entry.Reading1.ToString(), StringResources.GetString(23474),
                                entry.Reading2.ToString(), StringResources.GetString(23515)
                            });
                            kryptonLabel3.Text = string.Concat(StringResources.GetString(23554), entry.Tag);
                        }
                        else
                        {
                            kryptonBytesLabel.Text = string.Concat(entry.Reading1.ToString(), StringResources.GetString(23474),
                                entry.Reading2.ToString(), StringResources.GetString(23515));
                            kryptonLabel3.Text = string.Concat(StringResources.GetString(23554), entry.Tag,
                                StringResources.GetString(23583), entry.Author);
                        }

                        kryptonLabel2.Text = entry.Description;
                    }
        }

        /// <summary>
        /// Syncs the list with the profile's entries. It first removes rows that no longer have an
        /// entry, then appends entries not yet listed, so rows already shown keep their position
        /// and selection.
        /// </summary>
        private void addUniqueItemsToWaitList()
        {
            string location;
            ChannelRecord entry = null;
            if (_profile != null)
            {
                _profile.LoadEntries();
                if (listWaiting.Items.Count > 0)
                    for (var i = listWaiting.Items.Count - 1; i >= 0; i--)
                    {
                        location = listWaiting.Items[i].SubItems[0].Text;
                        if (!_profile.FindEntry(location, ref entry))
                            listWaiting.Items[i].Remove();
                    }

                foreach (ChannelRecord record in _profile.Entries)
                    if (!compCurrentWithWaition(record.Location))
                    {
                        var seriesListItem = new System.Windows.Forms.ListViewItem(record.Location);
                        // Required entries are drawn in red and all others in black.
                        if (record.IsRequired)
                            seriesListItem.ForeColor = Color.Red;
                        else
                            seriesListItem.ForeColor = Color.Black;
                        listWaiting.Items.Add(seriesListItem);
                    }
            }
        }

        /// <summary>
        /// Linear search by row text. The list stays free of duplicate locations as long as rows
        /// are added only through addUniqueItemsToWaitList.
        /// </summary>
        private bool compCurrentWithWaition(string str)
        {
            for (var i = 0; i < listWaiting.Items.Count; i++)
                if (listWaiting.Items[i].Text == str)
                    return true;
            return false;
        }

        private void JobProgressPanel_Load(object sender, EventArgs e)
        {
            drives.Items.Add(StringResources.GetString(23618));
            drives.Items.Add(StringResources.GetString(23629));
            drives.Items.Add(StringResources.GetString(23654));
            drives.Items.Add(StringResources.GetString(23677));
            drives.SelectedIndex = 0;
            // The timer starts once the control loads, before Bind may have been called. Each tick
            // therefore tolerates a null _profile and _dvState.
            timer1.Interval = 1500;
            timer1.Start();
        }

        /// <summary>
        /// Settings are refreshed before the list. Because of this, ShowSelectedEntry runs against
        /// the current selection before any stale rows are removed.
        /// </summary>
        private void Timer_Tick(object sender, EventArgs e)
        {
            updateEstimatedInformationForConfigSettings();
            addUniqueItemsToWaitList();
        }

        /// <summary>
        /// Despite its name, this button only shows a summary of every stage's readings in a
        /// message box. It needs _profile, so clicking before a job is bound does nothing.
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e)
        {
            if (_profile == null)
                return;
            _profile.LoadSettings();
            var outputString = "";
            foreach (SensorRecord page in _profile.Pages)
            {
                outputString += page.Title + StringResources.GetString(23205) + page.Reading1 +
                                StringResources.GetString(23700) + page.Reading2 + StringResources.GetString(23725);
                outputString += StringResources.GetString(23748) + page.Reading9 + StringResources.GetString(23755);
                outputString += StringResources.GetString(23748) + page.Reading5 + StringResources.GetString(23804);
                outputString += StringResources.GetString(23748) + page.Reading6 + StringResources.GetString(23841);
                outputString += StringResources.GetString(23748) + page.Reading7 + StringResources.GetString(23894);
                outputString += StringResources.GetString(23748) + page.Reading8 + StringResources.GetString(23931);
                outputString += StringResources.GetString(23748) + page.Reading3 + StringResources.GetString(23984);
                outputString += StringResources.GetString(23748) + page.Reading4 + StringResources.GetString(24017);
            }

            MessageBox.Show(outputString);
        }

        #endregion

        /// <summary>
        ///     Gebruikt opgeruimde resources.
        /// </summary>
        /// <param name="disposing">true als beheerde resources voor dispose moeten gereed gemaakt worden.</param>
        protected override void Dispose(bool disposing)
        {
            // The timer was created with components as its container, so it is disposed here and
            // stops ticking.
            if (disposing && components != null) components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            information = new KryptonLabel();
            kryptonLabel1 = new KryptonLabel();
            kryptonSeriesWaiting = new KryptonGroupBox();
            cancelButton = new KryptonButton();
            kryptonSeriesWaitingLabel = new KryptonLabel();
            nextStep = new KryptonButton();
            drives = new ComboBox();
            kryptonLabel2 = new KryptonLabel();
            kryptonLabel3 = new KryptonLabel();
            listWaiting = new System.Windows.Forms.ListView();
            columnHeader4 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            kryptonBytesLabel = new KryptonLabel();
            kryptonSeriesToWait = new KryptonGroupBox();
            progressBar1 = new ProgressBar();
            kryptonLabel6 = new KryptonLabel();
            kryptonLabel5 = new KryptonLabel();
            kryptonLabel4 = new KryptonLabel();
            kryptonLabel7 = new KryptonLabel();
            progressBar2 = new ProgressBar();
            timer1 = new System.Windows.Forms.Timer(components);
            panel1 = new KryptonGroupBox();
            ((ISupportInitialize) kryptonSeriesWaiting).BeginInit();
            kryptonSeriesWaiting.Panel.SuspendLayout();
            kryptonSeriesWaiting.SuspendLayout();
            ((ISupportInitialize) kryptonSeriesToWait).BeginInit();
            kryptonSeriesToWait.Panel.SuspendLayout();
            kryptonSeriesToWait.SuspendLayout();
            ((ISupportInitialize) panel1).BeginInit();
            panel1.Panel.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // information
            // 
            information.LabelStyle = LabelStyle.NormalPanel;
            information.Location = new System.Drawing.Point(43, 0);
            information.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            information.Name = StringResources.GetString(24068);
            information.Size = new System.Drawing.Size(11, 24);
            information.TabIndex = 13;
            information.Values.Text = StringResources.GetString(6709);
            // 
            // kryptonLabel1
            // 
            kryptonLabel1.Font = new System.Drawing.Font(StringResources.GetString(5656), 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            kryptonLabel1.Location = new System.Drawing.Point(23, 0);
            kryptonLabel1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel1.Name = StringResources.GetString(24103);
            kryptonLabel1.Size = new System.Drawing.Size(6, 2);
            kryptonLabel1.TabIndex = 10;
            kryptonLabel1.Values.Text = "";
            // 
            // kryptonSeriesWaiting
            // 
            kryptonSeriesWaiting.Dock = System.Windows.Forms.DockStyle.Top;
            kryptonSeriesWaiting.Location = new System.Drawing.Point(0, 369);
            kryptonSeriesWaiting.Margin = new System.Windows.Forms.Padding(4);
            kryptonSeriesWaiting.Name = StringResources.GetString(2543);
            kryptonSeriesWaiting.Panel.Controls.Add(cancelButton);
            kryptonSeriesWaiting.Panel.Controls.Add(kryptonSeriesWaitingLabel);
            kryptonSeriesWaiting.Panel.Controls.Add(nextStep);
            kryptonSeriesWaiting.Panel.Controls.Add(drives);
            kryptonSeriesWaiting.Panel.Controls.Add(kryptonLabel2);
            kryptonSeriesWaiting.Panel.Controls.Add(kryptonLabel3);
            kryptonSeriesWaiting.Panel.Controls.Add(listWaiting);
            kryptonSeriesWaiting.Panel.Controls.Add(kryptonBytesLabel);
            kryptonSeriesWaiting.Size = new System.Drawing.Size(387, 181);
            kryptonSeriesWaiting.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            kryptonSeriesWaiting.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kryptonSeriesWaiting.TabIndex = 12;
            kryptonSeriesWaiting.Values.Heading = StringResources.GetString(24132);
            // 
            // cancelButton
            // 
            cancelButton.AutoSize = true;
            cancelButton.Location = new System.Drawing.Point(247, 107);
            cancelButton.Margin = new System.Windows.Forms.Padding(4);
            cancelButton.Name = StringResources.GetString(24141);
            cancelButton.Size = new System.Drawing.Size(89, 28);
            cancelButton.TabIndex = 8;
            cancelButton.Values.Text = StringResources.GetString(24174);
            cancelButton.Click += cancelButton_Click;
            // 
            // kryptonSeriesWaitingLabel
            // 
            kryptonSeriesWaitingLabel.LabelStyle = LabelStyle.NormalPanel;
            kryptonSeriesWaitingLabel.Location = new System.Drawing.Point(21, 82);
            kryptonSeriesWaitingLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonSeriesWaitingLabel.Name = StringResources.GetString(24197);
            kryptonSeriesWaitingLabel.Size = new System.Drawing.Size(88, 24);
            kryptonSeriesWaitingLabel.TabIndex = 7;
            kryptonSeriesWaitingLabel.Values.Text = StringResources.GetString(24212);
            // 
            // nextStep
            // 
            nextStep.AutoSize = true;
            nextStep.Location = new System.Drawing.Point(164, 107);
            nextStep.Margin = new System.Windows.Forms.Padding(4);
            nextStep.Name = StringResources.GetString(24235);
            nextStep.Size = new System.Drawing.Size(76, 28);
            nextStep.TabIndex = 6;
            nextStep.Values.Text = StringResources.GetString(18593);
            nextStep.Click += nextStep_Click;
            // 
            // drives
            // 
            drives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            drives.FormattingEnabled = true;
            drives.Location = new System.Drawing.Point(22, 107);
            drives.Margin = new System.Windows.Forms.Padding(4);
            drives.Name = StringResources.GetString(24274);
            drives.Size = new System.Drawing.Size(135, 24);
            drives.TabIndex = 5;
            // 
            // kryptonLabel2
            // 
            kryptonLabel2.Font = new System.Drawing.Font(StringResources.GetString(5656), 9.75F, System.Drawing.FontStyle.Bold,
                System.Drawing.GraphicsUnit.Point, ((byte) (0)));
            kryptonLabel2.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel2.Location = new System.Drawing.Point(247, 1);
            kryptonLabel2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel2.Name = StringResources.GetString(24311);
            kryptonLabel2.Size = new System.Drawing.Size(53, 24);
            kryptonLabel2.TabIndex = 4;
            kryptonLabel2.Values.Text = StringResources.GetString(15471);
            // 
            // kryptonLabel3
            // 
            kryptonLabel3.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel3.Location = new System.Drawing.Point(247, 58);
            kryptonLabel3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel3.Name = StringResources.GetString(24340);
            kryptonLabel3.Size = new System.Drawing.Size(51, 24);
            kryptonLabel3.TabIndex = 3;
            kryptonLabel3.Values.Text = StringResources.GetString(24367);
            // 
            // listWaiting
            // 
            listWaiting.Columns.AddRange(new System.Windows.Forms.ColumnHeader[]
            {
                columnHeader4,
                columnHeader6
            });
            listWaiting.FullRowSelect = true;
            listWaiting.Location = new System.Drawing.Point(22, 4);
            listWaiting.Margin = new System.Windows.Forms.Padding(4);
            listWaiting.MultiSelect = false;
            listWaiting.Name = StringResources.GetString(24378);
            listWaiting.Size = new System.Drawing.Size(218, 78);
            listWaiting.TabIndex = 0;
            listWaiting.UseCompatibleStateImageBehavior = false;
            listWaiting.View = System.Windows.Forms.View.List;
            listWaiting.SelectedIndexChanged += listWaitingChanged;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = StringResources.GetString(24403);
            columnHeader4.Width = 320;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = StringResources.GetString(15471);
            columnHeader6.Width = 320;
            // 
            // kryptonBytesLabel
            // 
            kryptonBytesLabel.LabelStyle = LabelStyle.NormalPanel;
            kryptonBytesLabel.Location = new System.Drawing.Point(247, 34);
            kryptonBytesLabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonBytesLabel.Name = StringResources.GetString(24410);
            kryptonBytesLabel.Size = new System.Drawing.Size(46, 24);
            kryptonBytesLabel.TabIndex = 2;
            kryptonBytesLabel.Values.Text = StringResources.GetString(24437);
            // 
            // kryptonSeriesToWait
            // 
            kryptonSeriesToWait.Dock = System.Windows.Forms.DockStyle.Top;
            kryptonSeriesToWait.Location = new System.Drawing.Point(0, 198);
            kryptonSeriesToWait.Margin = new System.Windows.Forms.Padding(4);
            kryptonSeriesToWait.Name = StringResources.GetString(3068);
            kryptonSeriesToWait.Panel.Controls.Add(progressBar1);
            kryptonSeriesToWait.Panel.Controls.Add(kryptonLabel6);
            kryptonSeriesToWait.Panel.Controls.Add(kryptonLabel5);
            kryptonSeriesToWait.Panel.Controls.Add(kryptonLabel4);
            kryptonSeriesToWait.Panel.Controls.Add(kryptonLabel7);
            kryptonSeriesToWait.Panel.Controls.Add(progressBar2);
            kryptonSeriesToWait.Size = new System.Drawing.Size(387, 171);
            kryptonSeriesToWait.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            kryptonSeriesToWait.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            kryptonSeriesToWait.TabIndex = 11;
            kryptonSeriesToWait.Values.Heading = StringResources.GetString(24448);
            // 
            // progressBar1
            // 
            progressBar1.Location = new System.Drawing.Point(23, 24);
            progressBar1.Margin = new System.Windows.Forms.Padding(4);
            progressBar1.Name = StringResources.GetString(24461);
            progressBar1.Size = new System.Drawing.Size(217, 30);
            progressBar1.TabIndex = 0;
            // 
            // kryptonLabel6
            // 
            kryptonLabel6.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel6.Location = new System.Drawing.Point(246, 95);
            kryptonLabel6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel6.Name = StringResources.GetString(24496);
            kryptonLabel6.Size = new System.Drawing.Size(97, 24);
            kryptonLabel6.TabIndex = 7;
            kryptonLabel6.Values.Text = StringResources.GetString(24533);
            // 
            // kryptonLabel5
            // 
            kryptonLabel5.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel5.Location = new System.Drawing.Point(246, 34);
            kryptonLabel5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel5.Name = StringResources.GetString(24560);
            kryptonLabel5.Size = new System.Drawing.Size(97, 24);
            kryptonLabel5.TabIndex = 6;
            kryptonLabel5.Values.Text = StringResources.GetString(24533);
            // 
            // kryptonLabel4
            // 
            kryptonLabel4.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel4.Location = new System.Drawing.Point(28, 62);
            kryptonLabel4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel4.Name = StringResources.GetString(24597);
            kryptonLabel4.Size = new System.Drawing.Size(84, 24);
            kryptonLabel4.TabIndex = 5;
            kryptonLabel4.Values.Text = StringResources.GetString(24628);
            // 
            // kryptonLabel7
            // 
            kryptonLabel7.LabelStyle = LabelStyle.NormalPanel;
            kryptonLabel7.Location = new System.Drawing.Point(28, 2);
            kryptonLabel7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            kryptonLabel7.Name = StringResources.GetString(24649);
            kryptonLabel7.Size = new System.Drawing.Size(84, 24);
            kryptonLabel7.TabIndex = 4;
            kryptonLabel7.Values.Text = StringResources.GetString(24628);
            // 
            // progressBar2
            // 
            progressBar2.Location = new System.Drawing.Point(22, 86);
            progressBar2.Margin = new System.Windows.Forms.Padding(4);
            progressBar2.Name = StringResources.GetString(24680);
            progressBar2.Size = new System.Drawing.Size(217, 30);
            progressBar2.TabIndex = 1;
            // 
            // timer1
            // 
            timer1.Tick += Timer_Tick;
            // 
            // panel1
            // 
            panel1.Dock = System.Windows.Forms.DockStyle.Top;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            panel1.Name = StringResources.GetString(18983);
            panel1.Panel.Controls.Add(kryptonLabel1);
            panel1.Panel.Controls.Add(information);
            panel1.Size = new System.Drawing.Size(387, 198);
            panel1.StateCommon.Border.Color1 = System.Drawing.Color.Silver;
            panel1.StateCommon.Border.DrawBorders = PaletteDrawBorders.All;
            panel1.TabIndex = 14;
            panel1.Values.Heading = StringResources.GetString(22604);
            // 
            // JobProgressPanel
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            Controls.Add(kryptonSeriesWaiting);
            Controls.Add(kryptonSeriesToWait);
            Controls.Add(panel1);
            ForeColor = System.Drawing.Color.Black;
            Margin = new System.Windows.Forms.Padding(4);
            Name = StringResources.GetString(24715);
            Size = new System.Drawing.Size(387, 550);
            Load += JobProgressPanel_Load;
            kryptonSeriesWaiting.Panel.ResumeLayout(false);
            kryptonSeriesWaiting.Panel.PerformLayout();
            ((ISupportInitialize) kryptonSeriesWaiting).EndInit();
            kryptonSeriesWaiting.ResumeLayout(false);
            kryptonSeriesToWait.Panel.ResumeLayout(false);
            kryptonSeriesToWait.Panel.PerformLayout();
            ((ISupportInitialize) kryptonSeriesToWait).EndInit();
            kryptonSeriesToWait.ResumeLayout(false);
            panel1.Panel.ResumeLayout(false);
            panel1.Panel.PerformLayout();
            ((ISupportInitialize) panel1).EndInit();
            panel1.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
