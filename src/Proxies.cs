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
