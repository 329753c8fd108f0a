namespace Interop {
    using System;
    using System.Text;

    /// <summary>
    /// Text and byte helpers of the licence manager: key names, the grouped base-32 codes, the
    /// request query and the reversible scramble of request values.
    /// </summary>
    internal static partial class Validator {
        private const string Alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

        public static bool IsNullOrEmpty(string text) => text == null || text.Length == 0;

        public static bool IsNullOrEmpty(byte[] bytes) => bytes == null || bytes.Length == 0;

        /// <summary>
        /// Drops the white space that a pasted licence text carries (line breaks, indents).
        /// </summary>
        public static string Normalize(string text) {
            if (text == null) return null;
            var result = new StringBuilder();
            foreach (char character in text) if (!char.IsWhiteSpace(character)) result.Append(character);
            return result.ToString();
        }

        public static string CombineUrl(string baseUrl, string path) => baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');

        public static string BuildQuery(string[] names, string[] values) {
            var query = new StringBuilder();
            for (int index = 0; index < names.Length; index++) {
                if (index > 0) query.Append('&');
                query.Append(Uri.EscapeDataString(names[index])).Append('=').Append(Uri.EscapeDataString(values[index] ?? string.Empty));
            }
            return query.ToString();
        }

        public static SettingFlags GetEdition(byte[] e) {
            var h = new byte[4];
            Array.Copy(e, h, Math.Min(4, e.Length));
            return (SettingFlags)BitConverter.ToInt32(h, 0);
        }

        public static byte[] Copy(byte[] bytes) => bytes == null ? null : (byte[])bytes.Clone();

        /// <summary>
        /// A registry key name made from a text: its MD5 as a GUID, in braces when inBraces is true.
        /// </summary>
        public static string ToKeyName(string text, bool inBraces) => new Guid(DataProtector.ComputeHash(Encoding.UTF8.GetBytes(text), 32771)).ToString(inBraces ? "B" : "N");

        public static string ToKeyName(string text) => ToKeyName(text, false);

        public static string GetKeyName(string text) => ToKeyName(text, true);

        public static string Transform(string text) => ToKeyName(text, true);

        /// <summary>
        /// Folds a 16-byte hash to the 8 bytes that the offline codes carry.
        /// </summary>
        public static byte[] Digest(byte[] e) {
            var h = new byte[e.Length / 2];
            for (int i = 0; i < h.Length; i++) h[i] = (byte)(e[i] ^ e[i + h.Length]);
            return h;
        }

        public static byte[] Combine(byte[][] parts) => Concat(parts);

        public static byte[] Concat(byte[][] parts) {
            int offset = 0;
            foreach (byte[] part in parts) offset += part.Length;
            var result = new byte[offset];
            offset = 0;
            foreach (byte[] part in parts) {
                Buffer.BlockCopy(part, 0, result, offset, part.Length);
                offset += part.Length;
            }
            return result;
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

        public static string Group(string text, string separator, int groupLength) {
            var result = new StringBuilder();
            for (int start = 0; start < text.Length; start += groupLength) {
                if (start > 0) result.Append(separator);
                result.Append(text, start, Math.Min(groupLength, text.Length - start));
            }
            return result.ToString();
        }

        public static bool BytesEqual(byte[] first, int firstOffset, byte[] second, int secondOffset, int count) {
            if (first.Length < firstOffset + count || second.Length < secondOffset + count) return false;
            for (int index = 0; index < count; index++) if (first[firstOffset + index] != second[secondOffset + index]) return false;
            return true;
        }

        /// <summary>
        /// Reversible in place: scrambling twice gives the bytes back.
        /// </summary>
        public static void Scramble(byte[] e) {
            for (int h = 0; h < e.Length; h++) e[h] ^= (byte)(0x5A + h * 7);
        }

        public static void SplitHash(byte[] bytes, out byte[] hash, out byte[] rest, int hashLength) {
            hash = new byte[hashLength];
            rest = new byte[bytes.Length - hashLength];
            Array.Copy(bytes, hash, hashLength);
            Array.Copy(bytes, hashLength, rest, 0, rest.Length);
        }

        public static byte[] FromBase64(string text) {
            try {
                return Convert.FromBase64String(text);
            }
            catch {
                return null;
            }
        }

        public static string ToBase64(byte[] bytes) => Convert.ToBase64String(bytes);

        public static string[] SplitText(string text, string[] separators) => text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
    }
}
