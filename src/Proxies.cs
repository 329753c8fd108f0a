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

// --- dialogs (MessageDialog) ---
internal static partial class Validator { public static Image cf060735c704ab16ad003d3a2c0fea416(string path) => Image.FromFile(path); }

// --- DICOM (DicomTagGridControl) ---
internal static partial class ManifestHolder { public static string cfe8324e9f327de89076511c81f9c0061(string text) => text.Trim(); }
internal static partial class LinkHost { public static DataGridViewRowCollection cfe8324e9f327de89076511c81f9c0061(DataGridView grid) => grid.Rows; }
internal static partial class HolderSixtyFour { public static void cfe8324e9f327de89076511c81f9c0061(DataGridViewRowCollection rows) => rows.Clear(); }
