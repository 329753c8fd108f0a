namespace Interop {
    using System;
    using System.Security.Cryptography;

    /// <summary>
    /// The licence check. The key material (the payload that SetPayload decodes into Entropy) is
    /// the product's RSA public key as a CryptoAPI blob. A licence text is the base-64 form of the
    /// licence fields followed by their RSA signature (MD5, PKCS #1) made with the private key,
    /// which only the licence server holds. Nothing here makes or accepts a licence without it.
    /// </summary>
    internal static class DataProtector {
        private static RSACryptoServiceProvider ImportKey(byte[] e) {
            var h = new RSACryptoServiceProvider();
            h.ImportCspBlob(e);
            return h;
        }

        /// <summary>
        /// True only when the licence's signature verifies under the key and the licence has not
        /// expired; then its fields are loaded and the status turns None.
        /// </summary>
        public static bool Load(BinaryEncoder e, byte[] h) {
            byte[] i = Validator.FromBase64(e.KeyPath);
            if (i == null) return false;
            using (RSACryptoServiceProvider j = ImportKey(h)) {
                int k = j.KeySize / 8;
                if (i.Length <= k) return false;
                var l = new byte[i.Length - k];
                var m = new byte[k];
                Array.Copy(i, l, l.Length);
                Array.Copy(i, l.Length, m, 0, k);
                if (!j.VerifyData(l, MD5.Create(), m)) return false;
                e.Deserialize(l);
                if (e.ExpiresOn < DateTime.Now) return false;
                e.CurrentPhase = Features.None;
                return true;
            }
        }

        public static int GetKeySizeInBits(byte[] e) {
            using (RSACryptoServiceProvider h = ImportKey(e)) return h.KeySize;
        }

        public static int GetKeySize(byte[] e) => GetKeySizeInBits(e) / 8;

        public static string Transform64(byte[] e, byte[] h) => Validator.ToBase64(SecretCipher.Encrypt(e, h));

        public static string Transform32(byte[] e, byte[] h) => Validator.Encode(SecretCipher.Encrypt(e, h));

        /// <summary>
        /// The CryptoAPI hash id 32771 (0x8003) is MD5; any other id is SHA-1.
        /// </summary>
        public static byte[] ComputeHash(byte[] e, uint h) {
            using (HashAlgorithm i = h == 32771 ? (HashAlgorithm)MD5.Create() : SHA1.Create()) return i.ComputeHash(e);
        }

        public static byte[] Hash(byte[][] e, uint h) => ComputeHash(Validator.Concat(e), h);
    }

    /// <summary>
    /// AES with a key and IV drawn from the key material, for the protected request values.
    /// </summary>
    internal static class SecretCipher {
        private static ICryptoTransform Create(byte[] e, bool h) {
            using (Aes i = Aes.Create()) {
                var j = new byte[16];
                Array.Copy(DataProtector.ComputeHash(e, 0), j, 16);
                i.Key = DataProtector.ComputeHash(e, 32771);
                i.IV = j;
                return h ? i.CreateEncryptor() : i.CreateDecryptor();
            }
        }

        public static byte[] Encrypt(byte[] e, byte[] h) {
            using (ICryptoTransform i = Create(h, true)) return i.TransformFinalBlock(e, 0, e.Length);
        }

        public static byte[] Decrypt(byte[] e, byte[] h) {
            using (ICryptoTransform i = Create(h, false)) return i.TransformFinalBlock(e, 0, e.Length);
        }
    }
}
