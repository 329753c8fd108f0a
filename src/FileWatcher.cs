/*
 * Watches one directory, without its subdirectories, for files matching a filter. When a file
 * there is renamed or created, it calls the client callback with a numeric code and arguments
 * chosen by the file's extension. ScheduleNotice sends one code-62 notice five seconds later
 * through a one-shot timer. Watcher events and timer callbacks run on thread-pool threads, so
 * Client.Invoke can be called from threads other than the one that built this object.
 */
using System;
using System.IO;
using System.Threading;

namespace Interop
{
    internal sealed class FileWatcher
    {
        private FileSystemWatcher watcher;
        public OptionsCallback Client;
        private string sPath = "";

        /// <summary>
        /// Path is set before InitWatcher because the FileSystemWatcher constructor reads it, and
        /// it throws if the directory is empty or does not exist.
        /// </summary>
        public FileWatcher(string path, OptionsCallback client)
        {
            Path = path;
            Client = client;
            InitWatcher();
        }
        public string Path
        {
            get { return sPath; }
            set { sPath = value; }
        }
        private void InitWatcher()
        {
            watcher = new FileSystemWatcher(Path);
            // Between BeginInit and EndInit, setting EnableRaisingEvents does not start the
            // watcher; it starts at EndInit, after the filter and handlers are in place.
            watcher.BeginInit();
            watcher.Filter = StringResources.GetString(3957);
            watcher.EnableRaisingEvents = true;
            watcher.IncludeSubdirectories = false;
            watcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
            watcher.Renamed += new RenamedEventHandler(this.OnRenamed);
            // One handler fits both events because RenamedEventArgs derives from
            // FileSystemEventArgs.
            watcher.Created += new FileSystemEventHandler(this.OnRenamed);

            watcher.EndInit();

        }

        protected void OnCreated(object source, FileSystemEventArgs e)
        {
        }

        protected void OnDeleted(object source, FileSystemEventArgs e)
        {
        }

        protected void OnChanged(object source, FileSystemEventArgs e)
        {
        }


        /// <summary>
        /// Renames are routed here, and creations too, since Mono reports a rename as Created
        /// under the new name. The first matching extension wins, and files with any
        /// other extension send nothing.
        /// </summary>
        protected void OnRenamed(object source, FileSystemEventArgs e)
        {
            var fullPath = e.FullPath;
            // GetExtension keeps the leading dot, and lowercasing lets names in upper or mixed
            // case match.
            var extension = System.IO.Path.GetExtension(fullPath).ToLower();

            if (string.Equals(extension, StringResources.GetString(3964)) || string.Equals(extension, StringResources.GetString(3973)))
            {
                Client.Invoke(60, new String[] { System.IO.Path.GetFileNameWithoutExtension(fullPath), StringResources.GetString(3982) });
            }
            else if (string.Equals(extension, StringResources.GetString(4009)))
            {
                Client.Invoke(60, new String[] { System.IO.Path.GetFileNameWithoutExtension(fullPath), StringResources.GetString(4018) });
            }
            else if (string.Equals(extension, StringResources.GetString(4059)))
            {
                // Code 61 is the only call whose second argument includes the watched directory.
                Client.Invoke(61, new String[] { System.IO.Path.GetFileNameWithoutExtension(fullPath), string.Concat(StringResources.GetString(4068), Path) });
            }
            else if (string.Equals(extension, StringResources.GetString(4103)))
            {
                Client.Invoke(62, new String[] { System.IO.Path.GetFileNameWithoutExtension(fullPath), StringResources.GetString(4112) });
                // This extension sends two messages in order: the code-62 file notice, then code
                // 10.
                Client.Invoke(10, new String[] { StringResources.GetString(4173) });
            }
        }
        public void ScheduleNotice(string message)
        {
            var timerState = new TimerContext { Owner = this, Message = message, Timer = null };

            // A due time of 5000 ms with period -1 fires the callback once, after the Timer field
            // has been assigned.
            timerState.Timer = new Timer(new TimerCallback(timerState.SendDelayedNotice), null, 5000, -1);


        }
        private sealed class TimerContext
        {
            public FileWatcher Owner;
            public string Message;
            public Timer Timer;

            internal void SendDelayedNotice(Object stateInfo)
            {
                // Sends the same code and second argument as the code-62 branch in OnRenamed, with
                // the given message in place of a file name.
                Owner.Client.Invoke(62, new string[] { Message, StringResources.GetString(4112) });
                Timer.Dispose();
            }
        }
    }
}
