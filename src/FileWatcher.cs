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
        /// Path must be set before InitWatcher, which reads it to build the watcher.
        /// </summary>
        public FileWatcher(string path, OptionsCallback h)
        {
            Path = path;
            Client = h;
            InitWatcher();
        }
        public string Path
        {
            get { return sPath; }
            set { sPath = value; }
        }
        private void InitWatcher()
        {
            watcher = ConstantHolder07.Resolve(Path);
            InstanceHolder62.Invoke(watcher);
            SharedStateHolder74.Invoke(watcher, StringResources.GetString(3957));
            ConstantHolder20.Invoke(watcher, true);
            CypressHolder.Invoke(watcher, false);
            CatalogHolder.Invoke(watcher, System.IO.NotifyFilters.FileName | System.IO.NotifyFilters.DirectoryName | System.IO.NotifyFilters.Attributes | System.IO.NotifyFilters.Size | System.IO.NotifyFilters.LastWrite | System.IO.NotifyFilters.LastAccess | System.IO.NotifyFilters.CreationTime | System.IO.NotifyFilters.Security);
            Flint.Invoke(watcher, new RenamedEventHandler(this.OnRenamed));
            watcher.Created += new FileSystemEventHandler(this.OnRenamed);

            VolumeSlot.Invoke(watcher);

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
            var fullPath = InstanceHolder56.Invoke(e);
            var extension = InstanceHolder204.Invoke(PathTrimmer.Resolve(fullPath));

            if (Badge.Invoke(extension, StringResources.GetString(3964)) || Badge.Invoke(extension, StringResources.GetString(3973)))
            {
                StatusReporter.Invoke(Client, 60, new String[] { SingletonHolder55.Resolve(fullPath), StringResources.GetString(3982) });
            }
            else if (Badge.Invoke(extension, StringResources.GetString(4009)))
            {
                StatusReporter.Invoke(Client, 60, new String[] { SingletonHolder55.Resolve(fullPath), StringResources.GetString(4018) });
            }
            else if (Badge.Invoke(extension, StringResources.GetString(4059)))
            {
                StatusReporter.Invoke(Client, 61, new String[] { SingletonHolder55.Resolve(fullPath), Beta.Resolve(StringResources.GetString(4068), Path) });
            }
            else if (Badge.Invoke(extension, StringResources.GetString(4103)))
            {
                // This branch alone sends two messages; the second, with code 10, carries no file
                // name.
                StatusReporter.Invoke(Client, 62, new String[] { SingletonHolder55.Resolve(fullPath), StringResources.GetString(4112) });
                StatusReporter.Invoke(Client, 10, new String[] { StringResources.GetString(4173) });
            }
        }
        public void ScheduleNotice(string e)
        {
            // Timer starts null and is filled in after creation so the callback can reach it.
            var timerState = new TimerContext { Owner = this, Message = e, Timer = null };

            // The delay is 5000 ms; the period of -1 means no repeat.
            timerState.Timer = InstanceSlotLumen.Resolve(new TimerCallback(timerState.SendDelayedNotice), null, 5000, -1);


        }
        private sealed class TimerContext
        {
            public FileWatcher Owner;
            public string Message;
            public Timer Timer;

            internal void SendDelayedNotice(Object stateInfo)
            {
                // Client is read when the timer fires, so a reassigned Client gets the notice.
                StatusReporter.Invoke(Owner.Client, 62, new string[] { Message, StringResources.GetString(4112) });
                HolderSeventySeven.Invoke(Timer);
            }
        }
    }
}
