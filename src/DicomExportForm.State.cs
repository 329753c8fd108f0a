using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ClearCanvas.Dicom.Network;
using ComponentFactory.Krypton.Toolkit;
using iText.Html2pdf;

namespace Interop
{
    /// <summary>
    /// The main window's state, its single instance, and the members that its pieces call under
    /// other names.
    /// </summary>
    public sealed partial class DicomExportForm : KryptonForm
    {
        public delegate void MessageHandler(string message);

        public delegate void RowActionHandler(KryptonDataGridView grid, DataGridViewRow row);

        public delegate void RowSelectHandler(KryptonDataGridView grid, DataGridViewRow row, bool selectRow);

        /// <summary>
        /// One page slot: the settings that InitializeItems reads for it, and the page and study
        /// that are filled in while it is shown or printed.
        /// </summary>
        public struct DisplayOptions
        {
            public bool Visible;
            public bool Locked;
            public bool Expanded;
            public bool Selected;
            public bool Enabled;
            public bool Checked;
            public int Spacing;
            public int Width;
            public int Height;
            public int X;
            public int Y;
            public int Padding;
            public float PaperWidth;
            public float PaperHeight;
            public float Opacity;
            public string PrinterName;
            public string ButtonText;
            public string TitleText;
            public string HintText;
            public string TemplatePath;
            public string StudyKey;
            public string PageHtml;
            public string OutputFolder;

            public string Header => PrinterName;
            public string Footer => ButtonText;
            public string Title => TitleText;
            public string Logo => HintText;
            public string Note => TemplatePath;
        }

        private static DicomExportForm instance;
        private static string dataFolder;
        private static DateTime lastRunTime;
        private static string lastMessage = "";
        private static readonly ManualResetEvent workerSignal = new ManualResetEvent(true);
        private static string ExportFolder;
        private static readonly string[] SizeUnits = { "B", "KB", "MB", "GB", "TB" };

        // The settings file that the media settings dialog and the PACS browser write.
        internal string folderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), StringResources.GetString(3898));
        private int parsedValue;
        private bool isLoaded;
        private int idleThreshold;
        private string LogFileName;
        private DisplayOptions[] pageSlots = new DisplayOptions[3];
        private WebBrowser activeBrowser;
        private Encoding encoding = Encoding.Default;
        private readonly BindingList<FieldSpec> files = new BindingList<FieldSpec>();
        private int pollStage;
        private bool isBusy;
        private string statusText;
        private string WatchFolder;
        private FileWatcher Watcher;
        private FileWatchSession importSession;
        private float DpiX;
        private float DpiY;
        private bool deviceRefreshed;
        private PageSettingsLoader dataSource;
        private PageSettings progressState;
        private string keyText;
        private int dragRowIndex = -1;
        private string DateFormat;
        private DashboardPanel fileQueue;
        private DiscBurnerPanel pendingQueue;
        private System.Threading.Timer cleanupTimer;
        private System.Threading.Timer backgroundTimer;
        private NodeBase selectedDevice;
        private ClientAssociationParameters secondaryAssociation;

        /// <summary>
        /// Opens the one main window, or gives back the one already open.
        /// </summary>
        public static DicomExportForm Create()
        {
            if (instance == null || instance.IsDisposed)
                instance = new DicomExportForm();
            return instance;
        }

        public static DicomExportForm GetInstance() => Create();

        private static DicomExportForm GetDefaultInstance() => GetInstance();

        public static string GetDataFolder() => dataFolder;

        private void SetDataFolder(string folder) => dataFolder = folder;

        private string GetBaseFolder() => GetDataFolder();

        private string GetWorkingFolder() => GetDataFolder();

        private string GetDataDirectory() => GetDataFolder();

        private string GetStagingFolder() => GetDataFolder();

        // The robot reads its job files from the watched folder and answers there (Dispatch 62).
        private string outputFolder => WatchFolder;

        private string jobFolder => WatchFolder;

        public static void SetLastRunTime(DateTime time) => lastRunTime = time;

        private DateTime GetLastRunTime() => lastRunTime;

        /// <summary>
        /// This program's own association: its AE title and the port it takes studies on.
        /// </summary>
        private ClientAssociationParameters GetPrimaryAssociation() => new ClientAssociationParameters(LogFileName, LogFileName, new IPEndPoint(IPAddress.Loopback, parsedValue));

        private ClientAssociationParameters GetSecondaryAssociation() => secondaryAssociation;

        private void SetSecondaryAssociation(ClientAssociationParameters association) => secondaryAssociation = association;

        private object GetTargetFolder() => GetSecondaryAssociation()?.CalledAE;

        private Action<DataGridViewRow> RowAction => HandlerCache.Instance.ClearRow;

        private Func<EncodingInfo, string> NameSelector => HandlerCache.Instance.GetEncodingName;

        private string ResolveTagValue(string tag, DicomFile file) => ReadTagValue(tag, file);

        private void ExportToDevice() => WriteBurnJobFiles();

        private bool CopyDirectory(string source, string target, bool overwrite) => CopyDirectoryTree(source, target);

        private bool CopyFolder(string source, string target, bool overwrite) => CopyDirectoryTree(source, target);

        private static float ConvertSize(long bytes, int decimalPlaces) => ToMegabytes(bytes, decimalPlaces);

        private long GetFolderSize(string folder) => GetDirectorySize(folder);

        private void UpdateHeader(KryptonDataGridView grid, KryptonHeader header) => UpdateHeaderTotal(grid, header);

        private void HandleDestinationRow(KryptonDataGridView grid, DataGridViewRow row, bool selectRow) => ApplyRowSelection(grid, row, selectRow);

        private void CheckCanWrite() => UpdateButtonStates();

        private void UpdateControls() => RefreshCacheSelection();

        private void RefreshDevices() => ScanDevices();

        private void ReloadGrids() => ScanDirectories();

        private void UpdateJobState(int action, params string[] args) => Dispatch(action, args);

        private void ReportProgress(int action, params string[] args) => Dispatch(action, args);

        private void UpdateStatus(int action, params string[] args) => Dispatch(action, args);

        private bool IsSelected(FieldSpec field) => HandlerCache.Instance.IsWritable(field);

        private void ClearSelection(FieldSpec field) => HandlerCache.Instance.SetReadOnly(field);

        private void PrepareJob(FieldSpec field) => HandlerCache.Instance.SetReadOnly(field);

        /// <summary>
        /// Each folder found by the start-up scan goes through the 30-day cleanup.
        /// </summary>
        private static void DeleteStaleFolder(DicomExportForm form, string date, string path) => HandlerCache.Instance.DeleteStaleFolder(new DirectoryInfo(path));

        /// <summary>
        /// The number of files already in the folder, where numbering of new files starts.
        /// </summary>
        private int GetFileCount(string folder) => Directory.GetFiles(folder).Length;

        private int GetNextFileIndex(string folder) => GetFileCount(folder);

        /// <summary>
        /// True when Windows' disc recording service (IMAPI2) can be created on this machine.
        /// </summary>
        private static bool HasRequiredRuntime()
        {
            try
            {
                return Type.GetTypeFromProgID("IMAPI2.MsftDiscMaster2") != null;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Brings the controls in line with the loaded settings and starts watching for dropped
        /// studies.
        /// </summary>
        private void InitializeView()
        {
            UpdateDetailVisibility(this, EventArgs.Empty);
            OnActionIndexChanged(this, EventArgs.Empty);
            OnZipCheckedChanged(this, EventArgs.Empty);
            RestartMonitoring();
        }

        /// <summary>
        /// The drives are listed when their tab is opened, and again on each device change.
        /// </summary>
        private void OnDrivesTabEnter(object sender, EventArgs e) => RefreshDevices();

        /// <summary>
        /// The PACS browser takes the saved AE title.
        /// </summary>
        private void ReloadSettings() => Logger.LocalAE = LogFileName;

        /// <summary>
        /// Watches the data folder's receiving subfolder (the one the start-up scan cleans) for
        /// dropped studies again, dropping the earlier watch.
        /// </summary>
        private void RestartMonitoring()
        {
            if (importSession != null)
                importSession.Stop();
            string importFolder = Path.Combine(GetDataFolder(), StringResources.GetString(7864));
            if (!Directory.Exists(importFolder))
                Directory.CreateDirectory(importFolder);
            importSession = new FileWatchSession(importFolder, this);
        }

        /// <summary>
        /// Turns a page's HTML into a PDF named after its template, in the folder OutputFolder, and
        /// prints it when the page is to be printed (Checked from the page view, Selected in the
        /// export).
        /// </summary>
        private void ApplyDisplayOptions(DisplayOptions options)
        {
            string pdf = Path.Combine(options.OutputFolder, Path.GetFileNameWithoutExtension(options.TemplatePath) + ".pdf");
            using (FileStream stream = File.Create(pdf))
                HtmlConverter.ConvertToPdf(options.PageHtml, stream);
            AppendLog(pdf);
            if (options.Checked || options.Selected)
                new PdfPrintJob(options, pdf, AppendLog);
        }

        private sealed partial class RowSelectionScope
        {
            /// <summary>
            /// Takes the copied item off the burn queue.
            /// </summary>
            internal void Apply(FieldSpec item)
            {
                if (item.Group == Args.Group)
                    Owner.Owner.files.Remove(item);
            }
        }
    }

    internal static class ProcessHelper
    {
        /// <summary>
        /// True when another copy of this program is running.
        /// </summary>
        public static bool AppIsWork() => Process.GetProcessesByName(Process.GetCurrentProcess().ProcessName).Length > 1;
    }

    internal static class DicomService
    {
        public static string ServiceName;
    }

    internal static class ServiceControllerFactory
    {
        /// <summary>
        /// The service name this program runs under: its own name.
        /// </summary>
        public static string GetServiceName() => Path.GetFileNameWithoutExtension(Application.ExecutablePath);
    }

    internal static class SlotValidator
    {
        public static bool IsFilled(string value) => !string.IsNullOrEmpty(value);
    }

    /// <summary>
    /// Ejects the medium of a drive.
    /// </summary>
    internal sealed class DeviceCommand
    {
        public bool Execute(string drive)
        {
            using (Process process = Process.Start("eject", "\"" + drive + "\""))
            {
                process.WaitForExit();
                return process.ExitCode == 0;
            }
        }
    }

    /// <summary>
    /// Marks the queued items whose media folder is one of the given names.
    /// </summary>
    internal sealed class ArgumentMatchScope
    {
        public string[] Names;

        internal void Mark(FieldSpec item)
        {
            if (Names.Contains(item.Group))
                item.IsReadOnly = true;
        }
    }
}

namespace UtilityHelper
{
    internal static class FileLockExtensions
    {
        /// <summary>
        /// True while another handle keeps the file from being opened exclusively.
        /// </summary>
        public static bool FileIsLocked(this string path)
        {
            return Interop.FileLockPoller.IsFileLocked(new FileInfo(path));
        }
    }
}
