/*
 * Provides a Windows Forms user control, built from Krypton controls, for DICOM query and retrieve
 * against a remote archive: connection fields, search criteria, and separate result grids. Each
 * incoming query result is routed to one of three grids according to its query/retrieve level.
 * When a query's association is released, an auto-reset event is signalled so another thread can
 * wait on it. Grid clearing re-posts itself to the UI thread, so it can be called from background
 * callbacks.
 */
using ClearCanvas.Dicom;
using ClearCanvas.Dicom.Network.Scu;
using ComponentFactory.Krypton.Toolkit;
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace Interop
{
    public sealed partial class DicomTagGridControl : UserControl
    {
        public OptionsCallback statusReporter;
        private StudyRootMoveScu moveScu;

        /// <summary>
        /// Backs LocalAE and is hidden from the debugger's variable windows.
        /// </summary>
        [System.Diagnostics.DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private string localAeTitle;

        /// <summary>
        /// Backs RemotePort and is hidden from the debugger; the value is stored as given, with no
        /// range check.
        /// </summary>
        [DebuggerBrowsable(DebuggerBrowsableState.Never)]
        private int remotePort;

        KryptonSplitContainer mainSplit;
        KryptonSplitContainer queryPanelSplit;
        FlowLayoutPanel queryPanel;

        KryptonLabel patientIdLabel;
        KryptonTextBox patientIdTextBox;
        KryptonLabel patientNameLabel;
        KryptonTextBox patientNameTextBox;
        KryptonLabel studyDateLabel;
        DateTimePicker studyDatePicker;
        KryptonLabel accessionLabel;
        KryptonTextBox accessionBox;
        KryptonLabel modalityLabel;
        KryptonTextBox studyIdTextBox;

        KryptonButton searchButton;

        KryptonPanel buttonPanel;

        KryptonButton clearButton;
        KryptonLabel countLabel;

        KryptonSplitContainer resultsSplit;
        KryptonDataGridView SelectionGrid;
        KryptonPanel bottomPanel;
        KryptonButton moveButton;
        KryptonLabel statusLabel;


        KryptonSplitContainer detailSplit;
        KryptonDataGridView ReviewGrid;
        KryptonPanel detailPanel;
        KryptonLabel detailLabel;
        KryptonButton detailButton;

        KryptonTextBox detailBox;
        KryptonDataGridView ArchiveGrid;

        KryptonButton refreshButton;
        KryptonButton cancelButton;
        KryptonButton retrieveButton;

        DataGridViewCheckBoxColumn patientSelectColumn;
        DataGridViewTextBoxColumn patientNameColumn;
        DataGridViewTextBoxColumn patientIdColumn;
        DataGridViewTextBoxColumn patientBirthColumn;
        DataGridViewTextBoxColumn patientSexColumn;
        DataGridViewTextBoxColumn patientStudiesColumn;
        DataGridViewTextBoxColumn patientNotesColumn;

        KryptonSplitContainer filterSplit;
        KryptonComboBox PageSelector;
        KryptonLabel levelLabel;

        FlowLayoutPanel levelPanel;

        KryptonLabel aeTitleLabel;
        KryptonLabel hostLabel;
        KryptonTextBox HostBox;
        KryptonLabel portLabel;
        KryptonTextBox AeTitleBox;
        KryptonLabel localAeLabel;
        KryptonTextBox PortBox;
        KryptonButton testButton;
        KryptonButton connectButton;
        KryptonLabel dateLabel;
        DateTimePicker dateFromPicker;
        KryptonLabel dateToLabel;

        DataGridViewCheckBoxColumn seriesSelectColumn;
        DataGridViewTextBoxColumn seriesNumberColumn;
        DataGridViewTextBoxColumn seriesDescriptionColumn;
        DataGridViewTextBoxColumn seriesModalityColumn;
        DataGridViewTextBoxColumn seriesCountColumn;
        DataGridViewTextBoxColumn seriesDateColumn;
        DataGridViewTextBoxColumn seriesTimeColumn;
        DataGridViewTextBoxColumn seriesUidColumn;
        DataGridViewTextBoxColumn seriesStatusColumn;
        DataGridViewCheckBoxColumn studySelectColumn;
        DataGridViewTextBoxColumn studyIdColumn;
        DataGridViewTextBoxColumn studyDescriptionColumn;

        private DicomQueryHandler queryHandler = null;
        /// <summary>
        /// Builds a folder path under the current user's roaming application-data folder; this line
        /// only forms the path and does not create the directory.
        /// </summary>
        private string StoragePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResources.GetString(3898));
        /// <summary>
        /// Starts unsignaled, so a thread waiting on it blocks until the first release.
        /// </summary>
        private AutoResetEvent completionSignal = new AutoResetEvent(false);
        IContainer components = null;

        public DicomTagGridControl()
        {
            InitializeComponent();
        }

        public string LocalAE
        {
            get => localAeTitle;
            set => localAeTitle = value;
        }

        /// <summary>
        /// Sets this station's AE title, used as the calling AE and the move destination, and
        /// brings back the saved archive list.
        /// </summary>
        public void Initialize(string localAe)
        {
            LocalAE = localAe;
            LoadArchives();
        }

        /// <summary>
        /// A query's association has been released.
        /// </summary>
        private void OnQueryReleased()
        {
            // Set wakes one waiting thread and then resets automatically; if no thread is waiting,
            // the signal stays on until the next wait consumes it.
            completionSignal.Set();
        }

        public int RemotePort
        {
            get => remotePort;
            set => remotePort = value;
        }

        private void OnLoad()
        {
        }

        /// <summary>
        /// Routes one query result to the grid for its query/retrieve level.
        /// </summary>
        private void ShowQueryResult(DicomAttributeCollection attributes)
        {
            // Takes the first value of the QueryRetrieveLevel attribute, or an empty string when
            // there is none, and trims it, because DICOM code strings can carry space padding that
            // would make the comparisons below fail.
            string level = attributes[DicomTags.QueryRetrieveLevel].GetString(0, "").Trim();

            // The comparisons are exact and case-sensitive, and only three levels are recognised;
            // a result with any other level, including an empty one, adds no row.
            if (level == StringResources.GetString(26897))
            {
                AddResultRow(ArchiveGrid, attributes);
            }
            else if (level == StringResources.GetString(26908))
            {
                AddResultRow(SelectionGrid, attributes);
            }
            else if (level == StringResources.GetString(26921))
            {
                AddResultRow(ReviewGrid, attributes);
            }
        }

        private void ClearGrid(KryptonDataGridView grid)
        {
            // InvokeRequired is true when the call comes from a thread other than the one that
            // owns the grid, such as a query callback.
            if (grid.InvokeRequired)
            {
                // BeginInvoke queues this same method on the control's UI thread and returns at
                // once, so the rows may still be present when the caller continues. On the UI
                // thread InvokeRequired is false, and the rows are cleared in the branch below.
                BeginInvoke(new Action<KryptonDataGridView>(ClearGrid), new object[] { grid });
            }
            else
            {
                grid.Rows.Clear();
            }
        }
    }
}
