namespace Interop {
    using System;
    using System.Text;

    /// <summary>
    /// Text and byte helpers of the licence manager: key names, the grouped base-32 codes, the
    /// request query and the reversible scramble of request values.
    /// </summary>
    internal static partial class Validator {
        private const string Alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        public static bool IsNullOrEmpty(string e) => e == null || e.Length == 0;

        public static bool IsNullOrEmpty(byte[] e) => e == null || e.Length == 0;

        /// <summary>
        /// Drops the white space that a pasted licence text carries (line breaks, indents).
        /// </summary>
        public static string Normalize(string e) {
            if (e == null) return null;
            var h = new StringBuilder();
            foreach (char i in e) if (!char.IsWhiteSpace(i)) h.Append(i);
            return h.ToString();
        }

        public static string CombineUrl(string e, string h) => e.TrimEnd('/') + "/" + h.TrimStart('/');

        public static string BuildQuery(string[] e, string[] h) {
            var i = new StringBuilder();
            for (int j = 0; j < e.Length; j++) {
                if (j > 0) i.Append('&');
                i.Append(Uri.EscapeDataString(e[j])).Append('=').Append(Uri.EscapeDataString(h[j] ?? string.Empty));
            }
            return i.ToString();
        }

        public static SettingFlags GetEdition(byte[] e) {
            var h = new byte[4];
            Array.Copy(e, h, Math.Min(4, e.Length));
            return (SettingFlags)BitConverter.ToInt32(h, 0);
        }

        public static byte[] Copy(byte[] e) => e == null ? null : (byte[])e.Clone();

        /// <summary>
        /// A registry key name made from a text: its MD5 as a GUID, in braces when e is true.
        /// </summary>
        public static string ToKeyName(string e, bool h) => new Guid(DataProtector.ComputeHash(Encoding.UTF8.GetBytes(e), 32771)).ToString(h ? "B" : "N");

        public static string ToKeyName(string e) => ToKeyName(e, false);

        public static string GetKeyName(string e) => ToKeyName(e, true);

        public static string Transform(string e) => ToKeyName(e, true);

        /// <summary>
        /// Folds a 16-byte hash to the 8 bytes that the offline codes carry.
        /// </summary>
        public static byte[] Digest(byte[] e) {
            var h = new byte[e.Length / 2];
            for (int i = 0; i < h.Length; i++) h[i] = (byte)(e[i] ^ e[i + h.Length]);
            return h;
        }

        public static byte[] Combine(byte[][] e) => Concat(e);

        public static byte[] Concat(byte[][] e) {
            int h = 0;
            foreach (byte[] i in e) h += i.Length;
            var j = new byte[h];
            h = 0;
            foreach (byte[] i in e) {
                Buffer.BlockCopy(i, 0, j, h, i.Length);
                h += i.Length;
            }
            return j;
        }

        /// <summary>
        /// Base 32 over an alphabet without 0, 1, I and O, five bits a character.
        /// </summary>
        public static string Encode(byte[] e) {
            var h = new StringBuilder();
            int i = 0, j = 0;
            foreach (byte k in e) {
                i = (i << 8) | k;
                for (j += 8; j >= 5; j -= 5) h.Append(Alphabet[(i >> (j - 5)) & 31]);
            }
            if (j > 0) h.Append(Alphabet[(i << (5 - j)) & 31]);
            return h.ToString();
        }

        public static byte[] Decode(string e) {
            var h = new System.IO.MemoryStream();
            int i = 0, j = 0;
            foreach (char k in e.ToUpperInvariant()) {
                int l = Alphabet.IndexOf(k);
                if (l < 0) continue;
                i = (i << 5) | l;
                j += 5;
                if (j >= 8) {
                    h.WriteByte((byte)(i >> (j - 8)));
                    j -= 8;
                }
            }
            return h.ToArray();
        }

        public static string Group(string e, string h, int i) {
            var j = new StringBuilder();
            for (int k = 0; k < e.Length; k += i) {
                if (k > 0) j.Append(h);
                j.Append(e, k, Math.Min(i, e.Length - k));
            }
            return j.ToString();
        }

        public static bool BytesEqual(byte[] e, int h, byte[] i, int j, int k) {
            if (e.Length < h + k || i.Length < j + k) return false;
            for (int l = 0; l < k; l++) if (e[h + l] != i[j + l]) return false;
            return true;
        }

        /// <summary>
        /// Reversible in place: scrambling twice gives the bytes back.
        /// </summary>
        public static void Scramble(byte[] e) {
            for (int h = 0; h < e.Length; h++) e[h] ^= (byte)(0x5A + h * 7);
        }

        public static void SplitHash(byte[] e, out byte[] h, out byte[] i, int j) {
            h = new byte[j];
            i = new byte[e.Length - j];
            Array.Copy(e, h, j);
            Array.Copy(e, j, i, 0, i.Length);
        }

        public static byte[] FromBase64(string e) {
            try {
                return Convert.FromBase64String(e);
            }
            catch {
                return null;
            }
        }

        public static string ToBase64(byte[] e) => Convert.ToBase64String(e);

        public static string[] SplitText(string e, string[] h) => e.Split(h, StringSplitOptions.RemoveEmptyEntries);
    }
}
