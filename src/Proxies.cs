// Call proxies: small static forwarders that the code calls in place of framework and library members.
// Each method forwards to one member and does nothing more.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Interop;
// --- watch ---
internal static partial class ConstantHolder07 { public static FileSystemWatcher Resolve(string path) => new FileSystemWatcher(path); }
internal static partial class InstanceHolder62 { public static void Invoke(FileSystemWatcher watcher) => watcher.BeginInit(); }
internal static partial class SharedStateHolder74 { public static void Invoke(FileSystemWatcher watcher, string filter) => watcher.Filter = filter; }
internal static partial class ConstantHolder20 { public static void Invoke(FileSystemWatcher watcher, bool value) => watcher.EnableRaisingEvents = value; }
internal static partial class CypressHolder { public static void Invoke(FileSystemWatcher watcher, bool value) => watcher.IncludeSubdirectories = value; }
internal static partial class CatalogHolder { public static void Invoke(FileSystemWatcher watcher, NotifyFilters filters) => watcher.NotifyFilter = filters; }
internal static partial class Flint { public static void Invoke(FileSystemWatcher watcher, RenamedEventHandler handler) => watcher.Renamed += handler; }
internal static partial class VolumeSlot { public static void Invoke(FileSystemWatcher watcher) => watcher.EndInit(); }
internal static partial class InstanceHolder56 { public static string Invoke(FileSystemEventArgs e) => e.FullPath; }
internal static partial class PathTrimmer { public static string Resolve(string path) => Path.GetExtension(path); }
internal static partial class InstanceHolder204 { public static string Invoke(string s) => s.ToLower(); }
internal static partial class Badge { public static bool Invoke(string a, string b) => string.Equals(a, b); }
internal static partial class StatusReporter { public static void Invoke(OptionsCallback callback, int option, string[] values) => callback.Invoke(option, values); }
internal static partial class SingletonHolder55 { public static string Resolve(string path) => Path.GetFileNameWithoutExtension(path); }
internal static partial class Beta { public static string Resolve(string a, string b) => string.Concat(a, b); }
internal static partial class InstanceSlotLumen { public static System.Threading.Timer Resolve(System.Threading.TimerCallback callback, object state, int dueTime, int period) => new System.Threading.Timer(callback, state, dueTime, period); }
internal static partial class HolderSeventySeven { public static void Invoke(System.Threading.Timer timer) => timer.Dispose(); }
