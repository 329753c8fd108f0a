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
// --- main window ---
internal static partial class AccessHost { public static string[] Call(string value, char[] separators) => value.Split(separators); }
internal static partial class AlderHolder { public static void Call(DataGridViewRow row, object tag) => row.Tag = tag; }
internal static partial class AppLocation { public static string Invoke() => Application.StartupPath; }
internal static partial class Archiver { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintPageEventArgs e, bool value) => e.HasMorePages = value; }
internal static partial class AttributeAccessor { public static ClearCanvas.Dicom.DicomAttribute Invoke(ClearCanvas.Dicom.DicomAttributeCollection dataSet, uint tag) => dataSet[tag]; }
internal static partial class Badge { public static bool Call(string a, string b) => a == b; }
internal static partial class Badge { public static bool cfe8324e9f327de89076511c81f9c0061(string a, string b) => a == b; }
internal static partial class Beta { public static string Call(string a, string b) => string.Concat(a, b); }
internal static partial class Beta { public static string Invoke(string a, string b) => string.Concat(a, b); }
internal static partial class Beta { public static string c760a1068367a0cc9889e5ded85973d02(string a, string b) => string.Concat(a, b); }
internal static partial class BindingHost { public static string Invoke(ref bool value) => value.ToString(); }
internal static partial class Border { public static bool Invoke(string text, ref int value) => int.TryParse(text, out value); }
internal static partial class Bushing { public static bool Invoke(System.ComponentModel.BindingList<FieldSpec> list, FieldSpec item) => list.Remove(item); }
internal static partial class CameraHost { public static bool Invoke(string value) => bool.Parse(value); }
internal static partial class CancelFlag { public static void Invoke(System.ComponentModel.DoWorkEventArgs e, bool value) => e.Cancel = value; }
internal static partial class CellTagSetterProxy { public static void Call(DataGridViewCell cell, object tag) => cell.Tag = tag; }
internal static partial class CellValueWriter { public static void cfe8324e9f327de89076511c81f9c0061(DataGridViewCell cell, object value) => cell.Value = value; }
internal static partial class CheckStateReader { public static bool Call(CheckBox box) => box.Checked; }
internal static partial class CheckStateReader { public static bool Invoke(CheckBox box) => box.Checked; }
internal static partial class CheckedProxy { public static bool Call(CheckBox box) => box.Checked; }
internal static partial class Chi { public static void cfe8324e9f327de89076511c81f9c0061(Graphics graphics, Image image, Rectangle bounds) => graphics.DrawImage(image, bounds); }
internal static partial class Clock { public static DateTime Call() => DateTime.Now; }
internal static partial class Clock { public static DateTime Invoke() => DateTime.Now; }
internal static partial class ClockSlot { public static DataGridViewColumnCollection Call(DataGridView grid) => grid.Columns; }
internal static partial class ComboSelector { public static void Call(ComboBox box, int index) => box.SelectedIndex = index; }
internal static partial class Concat4Proxy { public static string Invoke(string a, string b, string c, string d) => string.Concat(a, b, c, d); }
internal static partial class ConstantHolder27 { public static void Call(DataGridViewCell cell, object value) => cell.Value = value; }
internal static partial class ConstantHolder27 { public static void cfe8324e9f327de89076511c81f9c0061(DataGridViewCell cell, object value) => cell.Value = value; }
internal static partial class ContextHost { public static System.Drawing.Printing.PrinterSettings.PaperSizeCollection cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings settings) => settings.PaperSizes; }
internal static partial class ControlInvoker { public static IAsyncResult Invoke(Control control, Delegate method, object[] args) => control.BeginInvoke(method, args); }
internal static partial class ControlSyncInvoker { public static object Invoke(Control control, Delegate method, object[] args) => control.Invoke(method, args); }
internal static partial class Cookie { public static void cfe8324e9f327de89076511c81f9c0061(DicomExportForm.MessageHandler handler, string message) => handler(message); }
internal static partial class CountProxy { public static int Call(DataGridViewSelectedRowCollection rows) => rows.Count; }
internal static partial class DateFormatProxy { public static string Invoke(ref DateTime value, string format) => value.ToString(format); }
internal static partial class DefaultStringProvider { internal static string Value = ""; public static string Invoke() => Value; }
internal static partial class DicomDataSetAccessor { public static ClearCanvas.Dicom.DicomAttributeCollection Invoke(ClearCanvas.Dicom.DicomFile file) => file.DataSet; }
internal static partial class DirectoryCreateProxy { public static DirectoryInfo Invoke(string path) => Directory.CreateDirectory(path); }
internal static partial class EqualsProxy { public static bool Call(object a, object b) => Equals(a, b); }
internal static partial class FileHost { public static string[] Call(string path, string pattern, SearchOption option) => Directory.GetFiles(path, pattern, option); }
internal static partial class FileHost { public static bool Call(RadioButton button) => button.Checked; }
internal static partial class FileHost { public static bool Invoke(RadioButton button) => button.Checked; }
internal static partial class FileOpener { public static FileStream Invoke(string path) => File.Create(path); }
internal static partial class FolderCleaner { public static void Call(string path, bool recursive) => Directory.Delete(path, recursive); }
internal static partial class FolderRemoveProxy { public static void Invoke(string path, bool recursive) => Directory.Delete(path, recursive); }
internal static partial class Garnet { public static string Invoke(ClearCanvas.Dicom.DicomAttribute attribute, int index, string defaultValue) => attribute.GetString(index, defaultValue); }
internal static partial class Gasket { public static void Invoke(ClearCanvas.Dicom.DicomFile file, ClearCanvas.Dicom.DicomReadOptions options, string path) => file.Load(options, path); }
internal static partial class Grid { public static string Invoke(ref int value) => value.ToString(); }
internal static partial class Grid { public static string c760a1068367a0cc9889e5ded85973d02(ref int value) => value.ToString(); }
internal static partial class Holder09 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PageSettings settings, bool value) => settings.Landscape = value; }
internal static partial class Holder64 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintDocument document, System.Drawing.Printing.PrintEventHandler handler) => document.EndPrint += handler; }
internal static partial class HolderEight { public static int Call(DataGridViewColumn column) => column.Width; }
internal static partial class HolderFifteen { public static void cfe8324e9f327de89076511c81f9c0061(DirectoryInfo folder, bool recursive) => folder.Delete(recursive); }
internal static partial class HolderFiftyFive { internal static string Value = ""; public static void Invoke(string value) => Value = value; }
internal static partial class HolderFiftySeven { public static Image c760a1068367a0cc9889e5ded85973d02(Stream pdf, string password, int page, int dpi, int? width, int? height, bool withAnnotations, bool withFormFill) => PDFtoImage.Conversion.ToImage(pdf, password, page, dpi, width, height, withAnnotations, withFormFill); }
internal static partial class HolderFortyFive { public static bool Invoke(System.Threading.EventWaitHandle handle) => handle.Set(); }
internal static partial class HolderNineteen { public static void Invoke(System.Windows.Forms.Timer timer, bool value) => timer.Enabled = value; }
internal static partial class HolderSeventeen { public static bool Invoke(string path) => File.Exists(path); }
internal static partial class HolderSeventyFive { public static string cfe8324e9f327de89076511c81f9c0061(EncodingInfo info) => info.DisplayName; }
internal static partial class HolderSeventyThree { public static bool Invoke(string path) => Directory.Exists(path); }
internal static partial class HolderSixty { public static int Call(DataGridViewRowCollection rows) => rows.Count; }
internal static partial class HolderSixtyTwo { public static void Invoke(System.ComponentModel.Component component) => component.Dispose(); }
internal static partial class HolderSixtyTwo { public static void cfe8324e9f327de89076511c81f9c0061(System.ComponentModel.Component component) => component.Dispose(); }
internal static partial class HolderThirtyFour { public static int Call(DataGridViewRow row) => row.Index; }
internal static partial class HolderTwentyFour { public static void Invoke(System.Windows.Forms.Timer timer) => timer.Stop(); }
internal static partial class HolderTwentyThree { public static void cfe8324e9f327de89076511c81f9c0061(Control control, bool value) => control.Visible = value; }
internal static partial class Icon { public static System.Drawing.Printing.PrinterSettings.PaperSourceCollection cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings settings) => settings.PaperSources; }
internal static partial class InstanceHolder022 { public static string Invoke(object[] values) => string.Concat(values); }
internal static partial class InstanceHolder032 { public static string Call(string input, string pattern, string replacement) => System.Text.RegularExpressions.Regex.Replace(input, pattern, replacement); }
internal static partial class InstanceHolder032 { public static string Invoke(string input, string pattern, string replacement) => System.Text.RegularExpressions.Regex.Replace(input, pattern, replacement); }
internal static partial class InstanceHolder033 { public static string Call(string[] values) => string.Concat(values); }
internal static partial class InstanceHolder042 { public static System.Drawing.Printing.PaperSize cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings.PaperSizeCollection sizes, int index) => sizes[index]; }
internal static partial class InstanceHolder08 { public static string Call(string value, int start) => value.Substring(start); }
internal static partial class InstanceHolder104 { public static string Call(ref DateTime value, string format) => value.ToString(format); }
internal static partial class InstanceHolder125 { public static int Call(SplitContainer splitter) => splitter.SplitterDistance; }
internal static partial class InstanceHolder132 { public static object Invoke(DataGridViewCell cell) => cell.Value; }
internal static partial class InstanceHolder132 { public static object cfe8324e9f327de89076511c81f9c0061(DataGridViewCell cell) => cell.Value; }
internal static partial class InstanceHolder14 { public static string Invoke(object a, object b) => string.Concat(a, b); }
internal static partial class InstanceHolder16 { public static string Invoke(object a, object b, object c) => string.Concat(a, b, c); }
internal static partial class InstanceHolder17 { public static long cfe8324e9f327de89076511c81f9c0061(FileInfo file) => file.Length; }
internal static partial class InstanceHolder172 { public static void Invoke(string source, string target, bool overwrite) => File.Copy(source, target, overwrite); }
internal static partial class InstanceHolder285 { public static Ionic.Zip.ZipFile Call() => new Ionic.Zip.ZipFile(); }
internal static partial class InstanceHolder31 { public static ClearCanvas.Dicom.DicomFile Call() => new ClearCanvas.Dicom.DicomFile(); }
internal static partial class InstanceHolder403 { public static string cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings settings) => settings.PrinterName; }
internal static partial class InstanceHolder43 { public static void Call(TextBoxBase box, string text) => box.AppendText(text); }
internal static partial class InstanceHolder50 { public static string Call(string value, int start, int length) => value.Substring(start, length); }
internal static partial class InstanceHolder59 { public static void cfe8324e9f327de89076511c81f9c0061(iText.Kernel.Pdf.PdfReader reader) => reader.Close(); }
internal static partial class InstanceHolder64 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintDocument document, System.Drawing.Printing.PrintPageEventHandler handler) => document.PrintPage += handler; }
internal static partial class InstanceHolder71 { public static void Call(DicomTagGridControl control, string localAE) => control.LocalAE = localAE; }
internal static partial class InstanceSlotAcorn { public static bool Invoke(System.Threading.EventWaitHandle handle) => handle.Reset(); }
internal static partial class IntParseProxy { public static int Invoke(string value) => int.Parse(value); }
internal static partial class ItemAtProxy { public static DataGridViewRow Call(DataGridViewSelectedRowCollection rows, int index) => rows[index]; }
internal static partial class Keel { public static void Invoke(string value) => DefaultStringProvider.Value = value; }
internal static partial class KilnHolder { public static void Call(ComponentFactory.Krypton.Toolkit.ButtonSpecAny spec, bool value) => spec.Visible = value; }
internal static partial class Knot { public static FileStream c760a1068367a0cc9889e5ded85973d02(string path, FileMode mode) => File.Open(path, mode); }
internal static partial class LedgerHolder { public static DateTime? Invoke(ClearCanvas.Dicom.DicomAttribute attribute, int index) => attribute.GetDateTime(index); }
internal static partial class LinkHost { public static DataGridViewRowCollection Call(DataGridView grid) => grid.Rows; }
internal static partial class LinkHost { public static DataGridViewRowCollection Invoke(DataGridView grid) => grid.Rows; }
internal static partial class ListHost { public static string GetValue() => Environment.UserName; }
internal static partial class ManifestHolder { public static string Call(string value) => value.Trim(); }
internal static partial class Matrix { public static string Call(string path) => Path.GetFileName(path); }
internal static partial class MetadataSlot { public static object Call(IEnumerator enumerator) => enumerator.Current; }
internal static partial class MetadataSlot { public static object Invoke(IEnumerator enumerator) => enumerator.Current; }
internal static partial class Mu { public static System.Drawing.Printing.PrinterSettings cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintDocument document) => document.PrinterSettings; }
internal static partial class NameSlot { public static DataGridViewCellCollection Call(DataGridViewRow row) => row.Cells; }
internal static partial class NameSlot { public static DataGridViewCellCollection Invoke(DataGridViewRow row) => row.Cells; }
internal static partial class NameSlot { public static DataGridViewCellCollection cfe8324e9f327de89076511c81f9c0061(DataGridViewRow row) => row.Cells; }
internal static partial class Nectar2 { public static int Invoke(string value) => int.Parse(value); }
internal static partial class NewLineProxy { public static string Invoke() => Environment.NewLine; }
internal static partial class OasisHolder { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PaperSize size, int kind) => size.RawKind = kind; }
internal static partial class OrchardHolder { public static int cfe8324e9f327de89076511c81f9c0061(iText.Kernel.Pdf.PdfDocument document) => document.GetNumberOfPages(); }
internal static partial class Padding { public static object Call(DataGridViewCell cell) => cell.Value; }
internal static partial class Padding { public static object cfe8324e9f327de89076511c81f9c0061(DataGridViewCell cell) => cell.Value; }
internal static partial class PathJoinProxy { public static string Invoke(string a, string b, string c) => string.Concat(a, b, c); }
internal static partial class PathNormalizer { public static string Invoke(string path) => Path.GetDirectoryName(path); }
internal static partial class Pivot { public static char[] Invoke(string value) => value.ToCharArray(); }
internal static partial class Point2 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PageSettings settings, System.Drawing.Printing.PaperSource source) => settings.PaperSource = source; }
internal static partial class ProfileSlot { public static void Invoke(List<FieldSpec> items, Action<FieldSpec> action) => items.ForEach(action); }
internal static partial class Psi { public static void Call(Control control, string text) => control.Text = text; }
internal static partial class RectHeightProvider { public static int Invoke(ref Rectangle bounds) => bounds.Height; }
internal static partial class RectTopProvider { public static int Invoke(ref Rectangle bounds) => bounds.Top; }
internal static partial class RegexSplitProxy { public static string[] Invoke(string input, string pattern, System.Text.RegularExpressions.RegexOptions options) => System.Text.RegularExpressions.Regex.Split(input, pattern, options); }
internal static partial class ResourceHost { public static DataGridViewCell Call(DataGridViewCellCollection cells, string column) => cells[column]; }
internal static partial class ResourceHost { public static DataGridViewCell cfe8324e9f327de89076511c81f9c0061(DataGridViewCellCollection cells, string column) => cells[column]; }
internal static partial class ResultHost { public static string[] Invoke(string path, string pattern, SearchOption option) => Directory.GetFiles(path, pattern, option); }
internal static partial class RowAtProxy { public static DataGridViewRow Call(DataGridViewRowCollection rows, int index) => rows[index]; }
internal static partial class RowSelectProxy { public static void Call(DataGridViewRow row, bool value) => row.Selected = value; }
internal static partial class RowValueProxy { public static object Call(DataGridViewRow row) => row.Tag; }
internal static partial class RowsAddProxy { public static int Call(DataGridViewRowCollection rows) => rows.Add(); }
internal static partial class Rung { public static DateTime Call(ref DateTime? value) => value.Value; }
internal static partial class ScreenAccessor { public static Screen Invoke() => Screen.PrimaryScreen; }
internal static partial class ScrollProxy { public static void Call(TextBoxBase box) => box.ScrollToCaret(); }
internal static partial class SectorSlot { public static IEnumerator Invoke(IEnumerable rows) => rows.GetEnumerator(); }
internal static partial class SelectedIndexProvider { public static int Call(DomainUpDown box) => box.SelectedIndex; }
internal static partial class SelectedRowsProxy { public static DataGridViewSelectedRowCollection Call(DataGridView grid) => grid.SelectedRows; }
internal static partial class SensorHost { public static string Call(string a, string b, string c) => string.Concat(a, b, c); }
internal static partial class SensorHost { public static string Invoke(string a, string b, string c) => string.Concat(a, b, c); }
internal static partial class Sentinel01 { public static int Call(ComboBox box) => box.SelectedIndex; }
internal static partial class Sentinel01 { public static int Invoke(ComboBox box) => box.SelectedIndex; }
internal static partial class Sentinel08 { public static Rectangle Call(Screen screen) => screen.Bounds; }
internal static partial class Sentinel13 { public static void Invoke(Ionic.Zip.ZipFile zip, string password) => zip.Password = password; }
internal static partial class Sentinel15 { public static DialogResult c760a1068367a0cc9889e5ded85973d02(Form form) => form.ShowDialog(); }
internal static partial class Sentinel35 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PageSettings settings, bool value) => settings.Color = value; }
internal static partial class Sentinel36 { public static string Call(ref DateTime value) => value.ToShortDateString(); }
internal static partial class Sentinel38 { public static void cfe8324e9f327de89076511c81f9c0061(Image image) => image.Dispose(); }
internal static partial class SharedInstance01 { public static void cfe8324e9f327de89076511c81f9c0061(FileStream stream) => stream.Close(); }
internal static partial class SharedInstance09 { public static string Call(ref char value) => value.ToString(); }
internal static partial class SharedInstance09 { public static string Invoke(ref char value) => value.ToString(); }
internal static partial class SharedInstance12 { public static TimeSpan c760a1068367a0cc9889e5ded85973d02(double days) => TimeSpan.FromDays(days); }
internal static partial class SharedInstance16 { public static bool Call(Control control) => control.Focus(); }
internal static partial class SharedInstance25 { public static int cfe8324e9f327de89076511c81f9c0061(Control control) => control.Width; }
internal static partial class SharedInstance35 { public static string Invoke() => Environment.MachineName; }
internal static partial class SharedInstance36 { public static int cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PaperSize size) => size.Height; }
internal static partial class SharedInstance40 { public static void Invoke(Ionic.Zip.ZipFile zip, string path) => zip.Save(path); }
internal static partial class SharedInstance41 { public static string Call(Exception exception) => exception.Message; }
internal static partial class SharedInstance41 { public static string Invoke(Exception exception) => exception.Message; }
internal static partial class SharedInstance47 { public static float Invoke(string value) => float.Parse(value); }
internal static partial class SharedInstance48 { public static object Call(ComboBox box) => box.SelectedValue; }
internal static partial class SharedInstance55 { public static string Invoke(object value) => Convert.ToString(value); }
internal static partial class SharedInstance59 { public static void Invoke(string path) => Directory.SetCurrentDirectory(path); }
internal static partial class SharedInstance60 { public static DialogResult Invoke(string text) => MessageBox.Show(text); }
internal static partial class SharedInstance66 { public static string Call(Control control) => control.Name; }
internal static partial class SharedInstance66 { public static string cfe8324e9f327de89076511c81f9c0061(Control control) => control.Name; }
internal static partial class SharedInstance72 { public static string Call(string a, string b) => Path.Combine(a, b); }
internal static partial class SharedInstance74 { public static DataGridViewCell Call(DataGridViewCellCollection cells, int index) => cells[index]; }
internal static partial class SharedInstance74 { public static DataGridViewCell Invoke(DataGridViewCellCollection cells, int index) => cells[index]; }
internal static partial class SharedInstance74 { public static DataGridViewCell cfe8324e9f327de89076511c81f9c0061(DataGridViewCellCollection cells, int index) => cells[index]; }
internal static partial class SharedInstance75 { public static bool Call(IEnumerator enumerator) => enumerator.MoveNext(); }
internal static partial class SharedInstance75 { public static bool Invoke(IEnumerator enumerator) => enumerator.MoveNext(); }
internal static partial class SharedInstance80 { public static void Call(IDisposable disposable) => disposable.Dispose(); }
internal static partial class SharedStateHolder06 { public static void Call(DataGridView grid) => grid.ClearSelection(); }
internal static partial class SharedStateHolder11 { public static string Call(object value) => value.ToString(); }
internal static partial class SharedStateHolder11 { public static string Invoke(object value) => value.ToString(); }
internal static partial class SharedStateHolder20 { public static bool Invoke(string value, string end) => value.EndsWith(end); }
internal static partial class SharedStateHolder60 { public static System.Drawing.Printing.PaperSource cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings.PaperSourceCollection sources, int index) => sources[index]; }
internal static partial class SingletonHolder132 { public static string Call(string a, string b, string c, string d) => string.Concat(a, b, c, d); }
internal static partial class SingletonHolder23 { public static System.Drawing.Printing.PaperSize cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PageSettings settings) => settings.PaperSize; }
internal static partial class SingletonHolder50 { public static bool c760a1068367a0cc9889e5ded85973d02(TimeSpan a, TimeSpan b) => a > b; }
internal static partial class SingletonHolder51 { public static IEnumerator Call(DataGridViewColumnCollection columns) => columns.GetEnumerator(); }
internal static partial class SortSlot { public static Ionic.Zip.ZipEntry Invoke(Ionic.Zip.ZipFile zip, string folder) => zip.AddDirectory(folder); }
internal static partial class Stamp { public static int cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PaperSize size) => size.Width; }
internal static partial class StatusHost { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintDocument document) => document.Print(); }
internal static partial class StringEquality { public static bool c760a1068367a0cc9889e5ded85973d02(string a, string b) => a == b; }
internal static partial class Strut { public static string Invoke(Control control) => control.Text; }
internal static partial class TabPageTextProvider { public static string Call(Control control) => control.Text; }
internal static partial class TargetSelector { public static NodeBase Call(DicomExportForm form) => form.GetSelectedDevice; }
internal static partial class TextCaseProxy { public static string Call(string value) => value.ToLower(); }
internal static partial class ThreadGuard { public static bool Call(Control control) => control.InvokeRequired; }
internal static partial class TimeSpanCalculator { public static TimeSpan c760a1068367a0cc9889e5ded85973d02(DateTime a, DateTime b) => a - b; }
internal static partial class ValueSink { internal static string Value = ""; public static void Invoke(string value) => Value = value; }
internal static partial class Velvet { public static Rectangle cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintPageEventArgs e) => e.MarginBounds; }
internal static partial class XylemHolder { public static string Invoke(int value) => value.ToString(); }
internal static partial class Yarrow { public static System.Drawing.Printing.PageSettings cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintDocument document) => document.DefaultPageSettings; }
internal static partial class Zephyr { public static object Call(ComboBox box) => box.SelectedItem; }
internal static partial class c12cd4a2da17e59623f93265dc5c29bc2 { public static string cfe8324e9f327de89076511c81f9c0061(System.ServiceProcess.ServiceController service) => service.ServiceName; }
internal static partial class c8ed7898b176caac9287c7d3b98ec64c1 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PageSettings settings, System.Drawing.Printing.PaperSize size) => settings.PaperSize = size; }
internal static partial class c8eddd7f57364d847752e709c79d95e55 { public static void cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrinterSettings settings, string name) => settings.PrinterName = name; }
internal static partial class c90805303969dc791e14ed1aa5f003bb8 { public static Graphics cfe8324e9f327de89076511c81f9c0061(System.Drawing.Printing.PrintPageEventArgs e) => e.Graphics; }
internal static partial class c93e32c615a676be5da52d75522e7e28b { public static DateTime cfe8324e9f327de89076511c81f9c0061(DirectoryInfo folder) => folder.CreationTime; }
internal static partial class c9429cd41ec4c9eedc2e712e192c4d002 { public static DriveType cfe8324e9f327de89076511c81f9c0061(DriveInfo drive) => drive.DriveType; }
internal static partial class cf5be0cb7b5ed3123189e3f2f60c3e606 { public static DateTime c760a1068367a0cc9889e5ded85973d02() => DateTime.Now; }
// --- main window jobs ---
internal static partial class RowsRemoveProxy { public static void Call(DataGridViewRowCollection rows, DataGridViewRow row) => rows.Remove(row); }
