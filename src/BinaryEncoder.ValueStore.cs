using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Interop
{
    internal sealed partial class BinaryEncoder
    {
        /// <summary>
        /// Does nothing when no key could be opened. The key is released in the finally block even
        /// if the write throws.
        /// </summary>
        protected internal void SaveData(byte[] data)
        {
            RegistryKey regkey = OpenKey(true);
            try
            {
                if (regkey != null)
                {
                    regkey.SetValue(null, data);
                }
            }
            finally
            {
                if (regkey != null) regkey.Dispose();
            }
        }

        /// <summary>
        /// Tries the machine-wide ClassesRoot hive first and falls back to CurrentUser when that
        /// fails. Errors from either attempt are swallowed, so the result may be null and every
        /// caller must check it.
        /// </summary>
        private RegistryKey OpenKey(bool writable)
        {
            string keyName = Validator.GetKeyName(KeyPath);

            RegistryKey regkey = null;
            try
            {
                if (writable)
                {
                    regkey = Registry.ClassesRoot.CreateSubKey(string.Concat(StringResources.GetString(42419), keyName, StringResources.GetString(41725)));
                }
                else
                    regkey = Registry.ClassesRoot.OpenSubKey(string.Concat(StringResources.GetString(42419), keyName, StringResources.GetString(41725)), false);
            }
            catch
            {
            }

            if (regkey == null)
            {
                try
                {
                    if (writable)
                        regkey = Registry.CurrentUser.CreateSubKey(string.Concat(StringResources.GetString(42432), keyName, StringResources.GetString(41725)));
                    else
                        regkey = Registry.CurrentUser.OpenSubKey(string.Concat(StringResources.GetString(42432), keyName, StringResources.GetString(41725)), false);
                }
                catch
                {
                }
            }

            return regkey;
        }

        public string GetTitle()
        {
            EnsureValid();
            return Label;
        }

        public void SetTitle(string value)
        {
            // State setters require initialization, while getters go through EnsureValid instead.
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));

            // The title is stored as given. Bit22 is set only for a non-null title with positive
            // length, so null and empty titles both clear it.
            Label = value;
            if (Label != null)
            {
                if (Label.Length > 0)
                {
                    Access |= WriteOptions.Bit22;
                    return;
                }
            }
            Access &= ~WriteOptions.Bit22;
        }

        public bool GetActive()
        {
            EnsureValid();
            return (Access & WriteOptions.Bit22) != 0;
        }

        public bool GetHidden()
        {
            EnsureValid();
            return (Access & WriteOptions.Bit24) != 0;
        }

        public void SetActive(bool value)
        {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            if (value)
            {
                Access |= WriteOptions.Bit24;
                return;
            }
            Access &= ~WriteOptions.Bit24;
        }

        public bool GetLocked()
        {
            EnsureValid();
            return (Access & WriteOptions.Bit25) != 0;
        }

        public void SetLocked(bool value)
        {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            if (value)
            {
                Access |= WriteOptions.Bit25;
                return;
            }
            Access &= ~WriteOptions.Bit25;
        }

        [ComVisible(false)]
        public bool Modified
        {
            get
            {
                EnsureValid();
                return (Access & WriteOptions.Bit28) != 0;
            }
            set
            {
                if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
                // Bit28 holds the modified flag. False clears it and true sets it.
                if (!value)
                {
                    Access &= ~WriteOptions.Bit28;
                    return;
                }
                Access |= WriteOptions.Bit28;
            }
        }

        public void SetValue(string name, string value)
        {
            // A null name is rejected before the store is touched. The write is flushed at once so
            // it persists without waiting for the key to close.
            if (name == null) throw new ArgumentNullException(StringResources.GetString(11459));
            GetStore().Values[name] = value;
            GetStore().Flush();
        }

        public bool TryGetValue(string name, out string value)
        {
            if (name == null) throw new ArgumentNullException(StringResources.GetString(11459));
            value = null;

            if (GetStore().Values.ContainsKey(name))
            {
                // A value that exists but is not a string still returns true, with value left null
                // by the cast.
                value = GetStore().Values[name] as string;
                return true;
            }
            return false;
        }

        public void DeleteValue(string name)
        {
            if (name == null) throw new ArgumentNullException(StringResources.GetString(11459));
            GetStore().Values.Remove(name);
        }

        /// <summary>
        /// Flushed immediately, like SetValue, so the cleared state is persisted.
        /// </summary>
        public void Reset()
        {
            GetStore().Values.Clear();
            GetStore().Flush();
        }

        /// <summary>
        /// Synchronized locks on this instance, so concurrent add and remove calls cannot lose a
        /// handler while the delegate is being recombined.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void AddChangedHandler(ItemEventHandler handler)
        {
            changedHandler = (ItemEventHandler)Delegate.Combine(changedHandler, handler);
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void RemoveChangedHandler(ItemEventHandler handler)
        {
            changedHandler = (ItemEventHandler)Delegate.Remove(changedHandler, handler);
        }

        /// <summary>
        /// With no subscribers this is a no-op.
        /// </summary>
        internal void RaiseChanged(StatusEventArgs args)
        {
            if (changedHandler != null)
                changedHandler(this, args);
        }

        public int GetInterval()
        {
            EnsureValid();
            return Interval;
        }

        public void SetInterval(int value)
        {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            if (value <= 0 && value > 35790) throw new ArgumentOutOfRangeException(StringResources.GetString(11466), StringResources.GetString(42599));
            Interval = value;
            // Zero means no interval, and Bit29 mirrors that so IsIntervalSet needs no separate
            // field.
            if (Interval == 0)
            {
                Access &= ~WriteOptions.Bit29;
                return;
            }
            Access |= WriteOptions.Bit29;
        }

        public bool IsIntervalSet()
        {
            EnsureValid();
            return (Access & WriteOptions.Bit29) != 0;
        }

        private void StopWorker()
        {
            if (stopEvent != null)
            {
                // Signal the stop event before joining, so the worker can see it and exit; joining
                // first would wait on a thread that was never told to stop.
                stopEvent.Set();
                worker.Join();

                // Clearing both fields makes later calls a no-op, so stopping twice is harmless.
                stopEvent = null;
                worker = null;
            }
        }
    }
}
