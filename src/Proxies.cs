// Call proxies: small static forwarders that the licence manager calls in place of framework members.
// Each method forwards to one member and does nothing more. The last three classes hold settings values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Interop;
// --- licensing ---
internal static partial class ArrayCopier { public static void Copy(Array e, int h, Array i, int j, int k) => Array.Copy(e, h, i, j, k); }
internal static partial class Aspen { public static Stream Invoke(System.Reflection.Assembly e, string h) => e.GetManifestResourceStream(h); }
internal static partial class Base64Decoder { public static byte[] Execute(string e) => System.Convert.FromBase64String(e); }
internal static partial class Beta { public static string Concat(string e, string h) => string.Concat(e, h); public static string Create(string e, string h) => string.Concat(e, h); }
internal static partial class BufferCopier { public static void Apply(byte[] e, byte[] h, int i) => e.CopyTo(h, i); }
internal static partial class CameraHost { public static bool Parse(string e) => bool.Parse(e); }
internal static partial class Clock { public static DateTime Now() => DateTime.Now; }
internal static partial class Combo { public static object Invoke(System.Resources.ResourceManager e, string h) => e.GetObject(h); }
internal static partial class ConstantHolder37 { public static Exception Create(string e) => new ArgumentNullException(e); public static Exception Execute(string e) => new ArgumentNullException(e); }
internal static partial class DecoderSlot { public static int Invoke(string e, char h) => e.IndexOf(h); }
internal static partial class DefaultEncoding { public static Encoding Create() => Encoding.Default; }
internal static partial class Ember { public static byte[] Invoke(Encoding e, string h) => e.GetBytes(h); }
internal static partial class EncodingProvider { public static Encoding Create() => Encoding.UTF8; public static Encoding Execute() => Encoding.UTF8; }
internal static partial class ExceptionFactory { public static Exception Create(string e) => new InvalidOperationException(e); }
internal static partial class FileNameHelper { public static string Create(string e) => Path.GetFileNameWithoutExtension(e); }
internal static partial class Gamma { public static void Create(string e) => File.Delete(e); }
internal static partial class GumHolder { public static Exception Execute(string e, Exception h) => new ArgumentException(e, h); }
internal static partial class Holder39 { public static int Apply(string e) => e.Length; public static int Invoke(string e) => e.Length; }
internal static partial class Holder80 { public static void Invoke(Hashtable e, object h, object i) => e[h] = i; public static void Set(Hashtable e, object h, object i) => e[h] = i; public static void Record(Hashtable e, object h, object i) => e[h] = i; }
internal static partial class Holder81 { public static void Invoke(Microsoft.Win32.RegistryKey e, string h, object i) => e.SetValue(h, i); public static void SetValue(Microsoft.Win32.RegistryKey e, string h, object i) => e.SetValue(h, i); }
internal static partial class HolderSeventeen { public static bool Create(string e) => File.Exists(e); }
internal static partial class HolderThirtyThree { public static string Invoke(string e, string h, string i) => e.Replace(h, i); }
internal static partial class InstanceHolder04 { public static Microsoft.Win32.RegistryKey Invoke(Microsoft.Win32.RegistryKey e, string h, bool i) => e.OpenSubKey(h, i); public static Microsoft.Win32.RegistryKey Open(Microsoft.Win32.RegistryKey e, string h, bool i) => e.OpenSubKey(h, i); }
internal static partial class InstanceHolder08 { public static string Invoke(string e, int h) => e.Substring(h); }
internal static partial class InstanceHolder15 { public static string Invoke(Encoding e, byte[] h, int i, int j) => e.GetString(h, i, j); }
internal static partial class InstanceHolder162 { public static void Invoke(StreamReader e) => e.Close(); }
internal static partial class InstanceHolder50 { public static string Invoke(string e, int h, int i) => e.Substring(h, i); }
internal static partial class InstanceHolder54 { public static object Invoke(Microsoft.Win32.RegistryKey e, string h) => e.GetValue(h); public static object GetValue(Microsoft.Win32.RegistryKey e, string h) => e.GetValue(h); }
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
internal static partial class SharedInstance71 { public static int Invoke(string e, char h) => e.LastIndexOf(h); }
internal static partial class SharedInstance72 { public static string Create(string e, string h) => Path.Combine(e, h); }
internal static partial class SharedInstance80 { public static void Invoke(IDisposable e) => e.Dispose(); public static void Close(IDisposable e) => e.Dispose(); }
internal static partial class StateExceptionFactory { public static Exception Execute(string e) => new ArgumentException(e); }
internal static partial class TextMatcher { public static bool Invoke(string e, string h) => e.StartsWith(h); }
internal static partial class TimeSpanCalculator { public static TimeSpan Subtract(DateTime e, DateTime h) => e.Subtract(h); }
internal static partial class Utf8Converter { public static string Execute(byte[] e) => System.Convert.ToBase64String(e); public static string Convert(string e) => System.Convert.ToString(e); public static string ToText(string e) => System.Convert.ToString(e); }
internal static partial class ViewSlot { public static DateTime Create(long e) => new DateTime(e); }
internal static partial class WriterFactory { public static StreamWriter Create(string e) => new StreamWriter(e); }
internal static partial class WriterHelper { public static void Invoke(StreamWriter e, string h) => e.Write(h); }
// --- main window: settings values read at load ---
internal static partial class DefaultStringProvider { internal static string Value = ""; }
internal static partial class HolderFiftyFive { internal static string Value = ""; }
internal static partial class ValueSink { internal static string Value = ""; }
