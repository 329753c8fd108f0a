/*
 * Declares the controls and state of a disc-burning user control and builds it. The constructor
 * stores the status callback, then runs the designer setup in InitializeComponent, and any
 * exception from that setup goes to the callback instead of escaping. Other fields hold a device,
 * file layout, engine and data image from the NuMediaSoft DVD library, along with progress
 * counters, busy and cancellation flags, and a file map. Dispose releases the designer component
 * container before the base control cleans up.
 */
using ComponentFactory.Krypton.Toolkit;
using NuMediaSoft.NMSDVDNet;
using NuMediaSoft.NMSDVDNet.Layout;
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO.Compression;
using System.Windows.Forms.VisualStyles;
using System.Security.Cryptography;

namespace Interop
{
    public sealed partial class DiscBurnerPanel : System.Windows.Forms.UserControl
    {
        public System.Windows.Forms.MainMenu MenuBar;
        public System.Windows.Forms.MenuItem FileMenuItem;
        public System.Windows.Forms.MenuItem EditMenuItem;
        public System.Windows.Forms.MenuItem ToolsMenuItem;
        public System.Windows.Forms.MenuItem HelpMenuItem;
        public System.Windows.Forms.MenuItem ViewMenuItem;
        public KryptonComboBox DriveComboBox;
        public KryptonComboBox SpeedComboBox;
        private KryptonLabel captionLabel;
        public KryptonLabel PathLabel;
        internal System.Windows.Forms.ImageList FileIconList;
        internal System.Windows.Forms.MenuItem LanguageMenuItem;
        internal System.Windows.Forms.MenuItem ThemeMenuItem;
            
        public System.Windows.Forms.ToolTip HintToolTip;
        internal System.Windows.Forms.StatusBar Footer;
        internal System.Windows.Forms.StatusBarPanel StatusTextPanel;
        internal System.Windows.Forms.StatusBarPanel StatusProgressPanel;
        internal System.Windows.Forms.StatusBarPanel StatusTimePanel;
        public KryptonButton BrowseButton;
        public KryptonButton BurnButton;
		private System.ComponentModel.IContainer components;
        public System.Windows.Forms.MenuItem SettingsMenuItem;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.FolderBrowserDialog FolderDialog;

		internal System.Windows.Forms.ListView FileListView;
		internal System.Windows.Forms.ColumnHeader NameColumn;

        public KryptonCheckBox AutoEjectCheckBox;

		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
        public KryptonButton AddButton;
        public KryptonButton RemoveButton;
        public System.Windows.Forms.TextBox VolumeLabelBox;
        private KryptonPanel mainPanel;
        private PaletteTabControl tabControl;
        private TabPage tabPage1;
        private TabPage tabPage2;
        private KryptonGroupBox groupBox;
        private TableLayoutPanel tableLayoutPanel1;
        private KryptonLabel kryptonLabel1;
        private KryptonButton kryptonButton1;
        private KryptonCheckBox kryptonCheckBox1;
        private KryptonLabel kryptonLabel2;
        private KryptonComboBox kryptonComboBox1;
        private KryptonWrapLabel kryptonWrapLabel1;
        private KryptonPanel kryptonPanel2;
        private KryptonCheckBox kryptonCheckBox2;
        private KryptonButton kryptonButton2;
        private TableLayoutPanel tableLayoutPanel2;
        private KryptonCheckBox kryptonCheckBox3;
        private BackgroundWorker backgroundTask;
		internal System.Windows.Forms.ProgressBar burnProgressBar;
        private bool isBusy = false;

        private IDevice burnDevice;
        private IFileLayout fileLayout;
        private DVDEngine engine;
        private IDynamicDataImage dataImage;

        private Hashtable fileMap;
        /// <summary>
        /// Unsigned 64-bit, so byte totals above 4 GB fit without wrapping, as they would in a
        /// 32-bit counter.
        /// </summary>
        private UInt64 lastWriteBytes;
        private Int64 burnLastSectors;
        private bool cancelled = false;
        private string cancelMessage;

        public OptionsCallback statusReporter;

        private bool isLoaded;

        /// <summary>
        /// Non-generic list, so items come back as object and need a cast when read; itemCount is a
        /// separate counter starting at zero, not taken from itemList.Count.
        /// </summary>
        private ArrayList itemList = new System.Collections.ArrayList();
        private int itemCount = 0;
        private bool hasChanges = false;

        public DiscBurnerPanel(OptionsCallback reporter)
        {
            try
            {
                // Assigned before InitializeComponent so the catch block below can already report
                // through it if setup throws partway.
                statusReporter = reporter;
                InitializeComponent();
            }
            catch (Exception ex)
            {
                // Reports the failure with code 10 and a one-element array holding the exception
                // message; construction still completes, possibly with only some designer controls
                // created.
                statusReporter.Invoke(10, 
                    new string[]{
                        ex.Message});
            }
        }
        //
        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose call, not when disposing
            // is false as on the finalizer path.
            if (disposing)
            {
                // components stays null if InitializeComponent never assigned a container, hence
                // the check.
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // Runs on both paths so the base control always releases its handle and children.
            base.Dispose(disposing);
        }

    }
}
