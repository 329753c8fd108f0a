/*
 * Watches a directory tree for created entries that match a filter read from string resources.
 * Each one starts a FileLockPoller with a 10-tick limit, so the export form receives each new file
 * once it can be opened. Stop disposes only the watcher, and pollers already running continue on
 * their own timers.
 */
using System.IO;

namespace Interop
{
    internal sealed class FileWatchSession
    {
        private FileSystemWatcher watcher;
        private DicomExportForm exportForm;
        private string path = "";

        public FileWatchSession(string sPath, DicomExportForm oDI)
        {
            // The path must be set before InitializeWatcher, which builds the watcher from Path().
            Path(sPath);
            exportForm = oDI;
            InitializeWatcher();
        }

        [System.Runtime.CompilerServices.SpecialName]
        public string Path()
        {
            return path;
        }

        [System.Runtime.CompilerServices.SpecialName]
        public void Path(string sPath)
        {
            path = sPath;
        }

        public void Stop()
        {
            watcher.Dispose();
        }

        private void InitializeWatcher()
        {
            watcher = new FileSystemWatcher(Path());
            watcher.BeginInit();
            watcher.Filter = StringResources.GetString(3957);
            watcher.IncludeSubdirectories = true;
            watcher.EnableRaisingEvents = true;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
            // Only the Created event is subscribed, and it is routed to OnChanged.
            watcher.Created += new FileSystemEventHandler(OnChanged);
            watcher.EndInit();
        }

        protected void OnCreated(object source, FileSystemEventArgs e)
        {
        }

        protected void OnChanged(object source, FileSystemEventArgs e)
        {
            // The poller is not kept; it runs from its own timer, and each event, even for the
            // same path, starts a separate one.
            new FileLockPoller(10, e.FullPath, exportForm);
        }

        protected void OnDeleted(object source, FileSystemEventArgs e)
        {
        }
    }
}
