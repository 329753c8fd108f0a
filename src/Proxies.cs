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

// --- dialogs (MessageDialog) ---
internal static partial class Validator { public static Image cf060735c704ab16ad003d3a2c0fea416(string path) => Image.FromFile(path); }
// --- DiscBurnerPanel (NMSDVDNet burner) ---
internal static partial class InstanceHolder65 { public static NuMediaSoft.NMSDVDNet.IWriteError.eWriteErrorCode Call(NuMediaSoft.NMSDVDNet.IWriteError e) => e.Code; }
internal static partial class DeviceErrorGetter { public static NuMediaSoft.NMSDVDNet.IDeviceError Call(NuMediaSoft.NMSDVDNet.IWriteError e) => e.DeviceError; }
internal static partial class DeviceErrorCodeGetter { public static NuMediaSoft.NMSDVDNet.IDeviceError.eDeviceErrorCode Call(NuMediaSoft.NMSDVDNet.IDeviceError e) => e.Code; }
internal static partial class DeviceErrorDetailGetter { public static object Call(NuMediaSoft.NMSDVDNet.IDeviceError e) => e.SenseKey; }
internal static partial class DeviceErrorExtraGetter { public static object Call(NuMediaSoft.NMSDVDNet.IDeviceError e) => e.Asc; }
internal static partial class SharedInstance73 { public static object Call(NuMediaSoft.NMSDVDNet.IDeviceError e) => e.Ascq; }
internal static partial class Basalt { public static string CallStatic(string format, object[] args) => string.Format(format, args); }
internal static partial class Indigo { public static NuMediaSoft.NMSDVDNet.IFileError Call(NuMediaSoft.NMSDVDNet.IWriteError e) => e.FileError; }
internal static partial class FileErrorCodeGetter { public static NuMediaSoft.NMSDVDNet.IFileError.eFileErrorCode Call(NuMediaSoft.NMSDVDNet.IFileError e) => e.Code; }
internal static partial class FileErrorDetailGetter { public static object Call(NuMediaSoft.NMSDVDNet.IFileError e) => e.Path; }
internal static partial class Holder15 { public static object Call(NuMediaSoft.NMSDVDNet.IFileError e) => e.Description; }
internal static partial class Rect { public static string CallStatic(string format, object a, object b, object c) => string.Format(format, a, b, c); }
internal static partial class WriteErrorValueGetter { public static uint Call(NuMediaSoft.NMSDVDNet.IWriteError e) => e.Value; }
internal static partial class MessageFormatter { public static string CallStatic(string format, object a, object b) => string.Format(format, a, b); }
internal static partial class NumberText { public static string CallStatic(ref uint value) => value.ToString(); }
internal static partial class PolicyHost { public static string Call(NuMediaSoft.NMSDVDNet.IWriteError e) => e.Description; }
internal static partial class Holder20 { public static void CallStatic() => Application.DoEvents(); }
internal static partial class Button2 { public static void Call(NuMediaSoft.NMSDVDNet.Layout.IFileLayout layout) => layout.Reset(); }
internal static partial class TrayLocker { public static bool Call(NuMediaSoft.NMSDVDNet.IDevice device, bool wait) => device.LockTray(wait); }
internal static partial class Marker { public static bool Call(NuMediaSoft.NMSDVDNet.IDevice device, bool wait) => device.UnlockTray(wait); }
internal static partial class UiInvoker { public static object CallStatic(Control control, Delegate method) => control.Invoke(method); }
internal static partial class WorkerStarter { public static void Call(System.ComponentModel.BackgroundWorker worker) => worker.RunWorkerAsync(); }
internal static partial class ImageProperty { public static NuMediaSoft.NMSDVDNet.IVolumeDescriptor Call(NuMediaSoft.NMSDVDNet.IDataImage image) => image.Volume; }
internal static partial class ConstantHolder24 { public static void Call(NuMediaSoft.NMSDVDNet.IVolumeDescriptor volume, string label) => volume.VolumeLabel = label; }
internal static partial class TabPageTextProvider { public static string Call(TextBox box) => box.Text; }
internal static partial class ImageIdSetter { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, uint id) => image.ImageId = id; }
internal static partial class RandomFactory { public static Random CallStatic(int seed) => new Random(seed); }
internal static partial class SharedInstance87 { public static int Call(Random random, int maxValue) => random.Next(maxValue); }
internal static partial class Filter { public static ComboBox.ObjectCollection Call(ComboBox combo) => combo.Items; }
internal static partial class SelectedIndexGetter { public static int Call(ComboBox combo) => combo.SelectedIndex; }
internal static partial class SharedInstance07 { public static object Call(ComboBox.ObjectCollection items, int index) => items[index]; }
internal static partial class SpeedSetter { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, uint speed) => image.WriteSpeed = speed; }
internal static partial class InstanceHolder482 { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, bool value) => image.UseFeatureWrite = value; }
internal static partial class LarchHolder { public static bool Call(NuMediaSoft.NMSDVDNet.IDevice device, NuMediaSoft.NMSDVDNet.IDevice.eFeatures feature) => device.IsFeatureSupported(feature); }
internal static partial class SharedStateHolder40 { public static void Call(NuMediaSoft.NMSDVDNet.IDynamicDataImage image, NuMediaSoft.NMSDVDNet.IDynamicDataImage.eDynamicWriteMode mode) => image.WriteMode = mode; }
internal static partial class CancelSetter { public static void Call(System.ComponentModel.CancelEventArgs args, bool cancel) => args.Cancel = cancel; }
internal static partial class EngineFactory { public static NuMediaSoft.NMSDVDNet.DVDEngine CallStatic() => new NuMediaSoft.NMSDVDNet.DVDEngine(); }
internal static partial class InstanceHolder68 { public static void Call(NuMediaSoft.NMSDVDNet.DVDEngine engine, string key) => engine.LicenseKey = key; }
internal static partial class Batcher { public static bool Call(NuMediaSoft.NMSDVDNet.DVDEngine engine, bool silent) => engine.Initialize(silent); }
internal static partial class StatusReporter { public static void Call(OptionsCallback callback, int option, string[] values) => callback(option, values); }
internal static partial class HolderSixtySeven { public static void Call(ListView view, ImageList images) => view.SmallImageList = images; }
internal static partial class InstanceHolder45 { public static NuMediaSoft.NMSDVDNet.IDynamicDataImage Call(NuMediaSoft.NMSDVDNet.DVDEngine engine) => engine.CreateDynamicDataImage(); }
internal static partial class FileLayoutGetter { public static NuMediaSoft.NMSDVDNet.Layout.IFileLayout Call(NuMediaSoft.NMSDVDNet.IDataImage image) => image.Layout; }
internal static partial class ConstantHolder12 { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, NuMediaSoft.NMSDVDNet.IDataImage.eVolumeType type) => image.VolumeType = type; }
internal static partial class IsoLevelSetter { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, NuMediaSoft.NMSDVDNet.IDataImage.eISOLevel level) => image.ISOLevel = level; }
internal static partial class ImageFlagSetter { public static void Call(NuMediaSoft.NMSDVDNet.IDataImage image, bool value) => image.LongFileNames = value; }
internal static partial class OptionSlot { public static Hashtable CallStatic() => new Hashtable(); }
internal static partial class DeviceGetter { public static NuMediaSoft.NMSDVDNet.IDevice Call(NuMediaSoft.NMSDVDNet.DVDEngine engine, short index) => engine.GetDevice(index); }
internal static partial class SharedInstance70 { public static OpenFileDialog CallStatic() => new OpenFileDialog(); }
internal static partial class Umbra { public static void Call(OpenFileDialog dialog, string title) => dialog.Title = title; }
internal static partial class DialogShower { public static DialogResult Call(CommonDialog dialog) => dialog.ShowDialog(); }
internal static partial class SharedStateHolder01 { public static string Call(OpenFileDialog dialog) => dialog.FileName; }
internal static partial class DirectorySlot { public static FileInfo CallStatic(string path) => new FileInfo(path); }
internal static partial class Beta { public static string CallStatic(string a, string b) => string.Concat(a, b); }
internal static partial class InstanceHolder51 { public static string Call(FileInfo file) => file.Name; }
internal static partial class DirectoryInfoFactory { public static DirectoryInfo CallStatic(string path) => new DirectoryInfo(path); }
internal static partial class TamaracHolder { public static Uri CallStatic(string uriString) => new Uri(uriString); }
internal static partial class FileEnumerator { public static FileInfo[] Call(DirectoryInfo directory, string pattern, SearchOption option) => directory.GetFiles(pattern, option); }
internal static partial class PathNormalizer { public static string CallStatic(string path) => Path.GetDirectoryName(path); }
internal static partial class Avatar { public static string Call(FileInfo file) => file.FullName; }
internal static partial class HolderThirtyThree { public static string Call(string text, string oldValue, string newValue) => text.Replace(oldValue, newValue); }
internal static partial class SharedStateHolder11 { public static string Call(Uri uri) => uri.ToString(); }
internal static partial class SharedInstance09 { public static string CallStatic(ref char c) => c.ToString(); }
internal static partial class SensorHost { public static string CallStatic(string a, string b, string c) => string.Concat(a, b, c); }
internal static partial class NewFolderButtonSetter { public static void Call(FolderBrowserDialog dialog, bool show) => dialog.ShowNewFolderButton = show; }
internal static partial class DescriptionSetter { public static void Call(FolderBrowserDialog dialog, string text) => dialog.Description = text; }
internal static partial class SelectedPathGetter { public static string Call(FolderBrowserDialog dialog) => dialog.SelectedPath; }
internal static partial class Holder39 { public static int Call(string text) => text.Length; }
internal static partial class ReadyChecker { public static bool Call(NuMediaSoft.NMSDVDNet.IDevice device, bool wait) => device.IsReady(wait); }
internal static partial class InstanceHolder202 { public static NuMediaSoft.NMSDVDNet.IDiscInfo Call(NuMediaSoft.NMSDVDNet.IDevice device) => device.DiscInfo; }
internal static partial class InstanceHolder332 { public static NuMediaSoft.NMSDVDNet.IDiscInfo.eMediaType Call(NuMediaSoft.NMSDVDNet.IDiscInfo disc) => disc.MediaType; }
internal static partial class BlankChecker { public static bool Call(NuMediaSoft.NMSDVDNet.IDiscInfo disc) => disc.IsBlank; }
internal static partial class DeviceValueGetter { public static int Call(NuMediaSoft.NMSDVDNet.IDevice device) => device.WriteMode; }
internal static partial class WriteChecker { public static bool Call(NuMediaSoft.NMSDVDNet.IDevice device, bool wait, int writeMode) => device.IsWritable(wait, writeMode); }


// --- DICOM (DicomTagGridControl) ---
internal static partial class ManifestHolder { public static string cfe8324e9f327de89076511c81f9c0061(string text) => text.Trim(); }
internal static partial class LinkHost { public static DataGridViewRowCollection cfe8324e9f327de89076511c81f9c0061(DataGridView grid) => grid.Rows; }
internal static partial class HolderSixtyFour { public static void cfe8324e9f327de89076511c81f9c0061(DataGridViewRowCollection rows) => rows.Clear(); }
// --- licensing ---
internal static partial class ArrayCopier { public static void Copy(Array e, int h, Array i, int j, int k) => Array.Copy(e, h, i, j, k); }
internal static partial class Aspen { public static Stream Invoke(System.Reflection.Assembly e, string h) => e.GetManifestResourceStream(h); }
internal static partial class Base64Decoder { public static byte[] Execute(string e) => System.Convert.FromBase64String(e); }
internal static partial class Beta { public static string Concat(string e, string h) => string.Concat(e, h); public static string Create(string e, string h) => string.Concat(e, h); }
internal static partial class BufferCopier { public static void Apply(byte[] e, byte[] h, int i) => e.CopyTo(h, i); }
internal static partial class CameraHost { public static bool Parse(string e) => bool.Parse(e); }
internal static partial class Clock { public static DateTime Now() => DateTime.Now; }
internal static partial class CloneHelper { public static object Invoke(System.Reflection.AssemblyName e) => e.Clone(); }
internal static partial class Combo { public static object Invoke(System.Resources.ResourceManager e, string h) => e.GetObject(h); }
internal static partial class ConstantHolder37 { public static Exception Create(string e) => new ArgumentNullException(e); public static Exception Execute(string e) => new ArgumentNullException(e); }
internal static partial class DecoderSlot { public static int Invoke(string e, char h) => e.IndexOf(h); }
internal static partial class DefaultEncoding { public static Encoding Create() => Encoding.Default; }
internal static partial class DelegateCombiner { public static Delegate Create(Delegate e, Delegate h) => Delegate.Combine(e, h); }
internal static partial class DelegateRemover { public static Delegate Create(Delegate e, Delegate h) => Delegate.Remove(e, h); }
internal static partial class Ember { public static byte[] Invoke(Encoding e, string h) => e.GetBytes(h); }
internal static partial class EncodingProvider { public static Encoding Create() => Encoding.UTF8; public static Encoding Execute() => Encoding.UTF8; }
internal static partial class EventRaiser { public static void Invoke(ItemEventHandler e, object h, StatusEventArgs i) => e(h, i); }
internal static partial class ExceptionFactory { public static Exception Create(string e) => new InvalidOperationException(e); }
internal static partial class FileNameHelper { public static string Create(string e) => Path.GetFileNameWithoutExtension(e); }
internal static partial class Gamma { public static void Create(string e) => File.Delete(e); }
internal static partial class GumHolder { public static Exception Execute(string e, Exception h) => new ArgumentException(e, h); }
internal static partial class Holder14 { public static void Invoke(Hashtable e, object h) => e.Remove(h); }
internal static partial class Holder39 { public static int Apply(string e) => e.Length; public static int Invoke(string e) => e.Length; }
internal static partial class Holder80 { public static void Invoke(Hashtable e, object h, object i) => e[h] = i; public static void Set(Hashtable e, object h, object i) => e[h] = i; public static void Record(Hashtable e, object h, object i) => e[h] = i; }
internal static partial class Holder81 { public static void Invoke(Microsoft.Win32.RegistryKey e, string h, object i) => e.SetValue(h, i); public static void SetValue(Microsoft.Win32.RegistryKey e, string h, object i) => e.SetValue(h, i); }
internal static partial class HolderForty { public static bool Invoke(System.Threading.ManualResetEvent e) => e.Set(); }
internal static partial class HolderSeventeen { public static bool Create(string e) => File.Exists(e); }
internal static partial class HolderThirtyThree { public static string Invoke(string e, string h, string i) => e.Replace(h, i); }
internal static partial class InstanceHolder04 { public static Microsoft.Win32.RegistryKey Invoke(Microsoft.Win32.RegistryKey e, string h, bool i) => e.OpenSubKey(h, i); public static Microsoft.Win32.RegistryKey Open(Microsoft.Win32.RegistryKey e, string h, bool i) => e.OpenSubKey(h, i); }
internal static partial class InstanceHolder08 { public static string Invoke(string e, int h) => e.Substring(h); }
internal static partial class InstanceHolder15 { public static string Invoke(Encoding e, byte[] h, int i, int j) => e.GetString(h, i, j); }
internal static partial class InstanceHolder162 { public static void Invoke(StreamReader e) => e.Close(); }
internal static partial class InstanceHolder372 { public static object Invoke(Hashtable e, object h) => e[h]; }
internal static partial class InstanceHolder50 { public static string Invoke(string e, int h, int i) => e.Substring(h, i); }
internal static partial class InstanceHolder54 { public static object Invoke(Microsoft.Win32.RegistryKey e, string h) => e.GetValue(h); public static object GetValue(Microsoft.Win32.RegistryKey e, string h) => e.GetValue(h); }
internal static partial class InstanceHolder682 { public static Exception Create(string e, string h) => new ArgumentOutOfRangeException(e, h); }
internal static partial class InstanceHolder692 { public static string Create() => Application.ExecutablePath; }
internal static partial class IntBytes { public static byte[] Create(int e) => BitConverter.GetBytes(e); }
internal static partial class IntParser { public static int Parse(string e) => int.Parse(e); }
internal static partial class KeyCloser { public static void Close(Microsoft.Win32.RegistryKey e) => e.Close(); }
internal static partial class KeyCreator { public static Microsoft.Win32.RegistryKey Create(Microsoft.Win32.RegistryKey e, string h) => e.CreateSubKey(h); public static Microsoft.Win32.RegistryKey Invoke(Microsoft.Win32.RegistryKey e, string h) => e.CreateSubKey(h); }
internal static partial class KeyMatcher { public static bool Execute(string e, string h) => string.Equals(e, h); }
internal static partial class KeyOpener { public static Microsoft.Win32.RegistryKey Open(Microsoft.Win32.RegistryKey e, string h) => e.OpenSubKey(h); }
internal static partial class KeyRemover { public static void Remove(Microsoft.Win32.RegistryKey e, string h, bool i) => e.DeleteSubKey(h, i); }
internal static partial class LongParser { public static long Parse(string e) => long.Parse(e); }
internal static partial class ManifestHolder { public static string Invoke(string e) => e.Trim(); }
internal static partial class MathHelper { public static double Abs(double e) => Math.Abs(e); }
internal static partial class OptionSlot { public static Hashtable Execute() => new Hashtable(); }
internal static partial class Panel2 { public static void Invoke(Hashtable e) => e.Clear(); public static void Record(Hashtable e) => e.Clear(); }
internal static partial class PathNormalizer { public static string Create(string e) => Path.GetDirectoryName(e); }
internal static partial class ReaderFactory { public static StreamReader Create(Stream e, Encoding h) => new StreamReader(e, h); }
internal static partial class ReaderHelper { public static string Invoke(StreamReader e) => e.ReadToEnd(); }
internal static partial class RegistryValueRemover { public static void Invoke(Microsoft.Win32.RegistryKey e, string h, bool i) => e.DeleteValue(h, i); }
internal static partial class RequestSlot { public static StreamReader Create(string e) => new StreamReader(e); }
internal static partial class ResourceManagerFactory { public static System.Resources.ResourceManager Create(string e, System.Reflection.Assembly h) => new System.Resources.ResourceManager(e, h); }
internal static partial class ResourceReleaser { public static void Invoke(System.Resources.ResourceManager e) => e.ReleaseAllResources(); }
internal static partial class SensorHost { public static string Concat(string e, string h, string i) => string.Concat(e, h, i); public static string Create(string e, string h, string i) => string.Concat(e, h, i); }
internal static partial class SharedInstance01 { public static void Invoke(Stream e) => e.Close(); }
internal static partial class SharedInstance18 { public static double Get(ref TimeSpan e) => e.TotalDays; }
internal static partial class SharedInstance33 { public static Exception Create(string e) => new ArgumentException(e); }
internal static partial class SharedInstance46 { public static void SuppressFinalize(object e) => GC.SuppressFinalize(e); }
internal static partial class SharedInstance71 { public static int Invoke(string e, char h) => e.LastIndexOf(h); }
internal static partial class SharedInstance72 { public static string Create(string e, string h) => Path.Combine(e, h); }
internal static partial class SharedInstance80 { public static void Invoke(IDisposable e) => e.Dispose(); public static void Close(IDisposable e) => e.Dispose(); }
internal static partial class StateExceptionFactory { public static Exception Execute(string e) => new ArgumentException(e); }
internal static partial class TextMatcher { public static bool Invoke(string e, string h) => e.StartsWith(h); }
internal static partial class ThreadJoiner { public static void Invoke(System.Threading.Thread e) => e.Join(); }
internal static partial class TimeSpanCalculator { public static TimeSpan Subtract(DateTime e, DateTime h) => e.Subtract(h); }
internal static partial class Utf8Converter { public static string Execute(byte[] e) => System.Convert.ToBase64String(e); public static string Convert(string e) => System.Convert.ToString(e); public static string ToText(string e) => System.Convert.ToString(e); }
internal static partial class ValueExistsChecker { public static bool Invoke(Hashtable e, object h) => e.ContainsKey(h); }
internal static partial class ViewSlot { public static DateTime Create(long e) => new DateTime(e); }
internal static partial class WriterFactory { public static StreamWriter Create(string e) => new StreamWriter(e); }
internal static partial class WriterHelper { public static void Invoke(StreamWriter e, string h) => e.Write(h); }
