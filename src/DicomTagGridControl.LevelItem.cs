/*
 * Declares two delegate types that take a Krypton grid, and a nested LevelItem holding an AE
 * title, IP address and port. LevelItem is filled either through its properties or through the
 * three-argument constructor. Its text form places each value after a string fetched from
 * StringResources by number.
 */
using System.Diagnostics;
using System.Windows.Forms;
using ClearCanvas.Dicom;
using ComponentFactory.Krypton.Toolkit;

namespace Interop
{
    public sealed partial class DicomTagGridControl : UserControl
    {
        private delegate void GridInvoker(KryptonDataGridView grid);

        public delegate void SelectRowHandler(KryptonDataGridView grid, DicomAttributeCollection ds);

        public sealed class LevelItem
        {
            /// <summary>
            /// Leaves every value at its default (null strings, port 0) until the properties are
            /// set.
            /// </summary>
            public LevelItem()
            {
            }

            /// <summary>
            /// Stores the arguments as given, with no check on null, empty or port range.
            /// </summary>
            public LevelItem(string aeTitle, string ipAddress, int port)
            {
                AeTitle = aeTitle;
                IpAddress = ipAddress;
                Port = port;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string aeTitle;

            public string AeTitle
            {
                get => aeTitle;
                set => aeTitle = value;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private string ipAddress;

            public string IpAddress
            {
                get => ipAddress;
                set => ipAddress = value;
            }

            [DebuggerBrowsable(DebuggerBrowsableState.Never)]
            private int port;

            public int Port
            {
                get => port;
                set => port = value;
            }

            public override string ToString()
            {
                // Each value follows its own resource string, in the order AE title, IP address,
                // port. A null AeTitle or IpAddress adds nothing, because string.Concat treats
                // null elements as empty.
                return string.Concat(new object[] { StringResources.GetString(38301), AeTitle, StringResources.GetString(38308), IpAddress, StringResources.GetString(38317), Port });
            }
        }
    }
}
