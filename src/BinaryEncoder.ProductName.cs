/*
 * Holds a product name on the encoder and returns it either as stored or as an encoded,
 * key-transformed string. SetValue records the name and sets or clears Bit27 in Access, and
 * GetValue reads that bit to decide which form to return. GetValue changes Access only for the
 * length of one encoding and then restores it.
 */
namespace Interop {
    using LicenseFlags = Interop.WriteOptions;
    internal sealed partial class BinaryEncoder {
        public void SetValue(string value) {
            // Setting a name requires Initialized to be true, otherwise an exception built from a
            // resource string is thrown.
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            ProductName = value;
            // When Holder39.Apply gives a positive result for a non-null name, Bit27 is set so
            // that GetValue returns the name unchanged.
            if (ProductName != null) if (Holder39.Apply(ProductName) > 0) {
                    Access |= LicenseFlags.Bit27;
                    return;
                }
            // The mask lists every flag except Bit27, so a null name or a non-positive Apply
            // result clears Bit27 and keeps the other flags.
            Access &=
            LicenseFlags.Bit0 |
            LicenseFlags.Bit1 |
            LicenseFlags.Bit2 |
            LicenseFlags.Bit3 |
            LicenseFlags.Bit4 |
            LicenseFlags.Bit5 |
            LicenseFlags.Bit6 |
            LicenseFlags.Bit7 |
            LicenseFlags.Bit8 |
            LicenseFlags.Bit9 |
            LicenseFlags.Bit10 |
            LicenseFlags.Bit11 |
            LicenseFlags.Bit12 |
            LicenseFlags.Bit13 |
            LicenseFlags.Bit14 |
            LicenseFlags.Bit15 |
            LicenseFlags.Bit16 |
            LicenseFlags.Bit17 |
            LicenseFlags.Bit18 |
            LicenseFlags.Bit19 |
            LicenseFlags.Bit20 |
            LicenseFlags.Bit21 |
            LicenseFlags.Bit22 |
            LicenseFlags.Bit23 |
            LicenseFlags.Bit24 |
            LicenseFlags.Bit25 |
            LicenseFlags.Bit26 |
            LicenseFlags.Bit28 |
            LicenseFlags.Bit29 |
            LicenseFlags.Bit30 |
            LicenseFlags.Bit31;
        }
        public string GetValue() { bool k = Validate();
            try {
                if ((Access & LicenseFlags.Bit27) != 0) {
                    return ProductName;
                }
                // The snapshot is restored in the finally block, so the flag changes below affect
                // only this encoding and not the stored state.
                LicenseFlags e = Access;
                try {
                    if (Key != null) {
                        // The mask leaves out Bit1 and Bit3, clearing those two flags before Bit2
                        // is added.
                        Access &=
                        LicenseFlags.Bit0 |
                        LicenseFlags.Bit2 |
                        LicenseFlags.Bit4 |
                        LicenseFlags.Bit5 |
                        LicenseFlags.Bit6 |
                        LicenseFlags.Bit7 |
                        LicenseFlags.Bit8 |
                        LicenseFlags.Bit9 |
                        LicenseFlags.Bit10 |
                        LicenseFlags.Bit11 |
                        LicenseFlags.Bit12 |
                        LicenseFlags.Bit13 |
                        LicenseFlags.Bit14 |
                        LicenseFlags.Bit15 |
                        LicenseFlags.Bit16 |
                        LicenseFlags.Bit17 |
                        LicenseFlags.Bit18 |
                        LicenseFlags.Bit19 |
                        LicenseFlags.Bit20 |
                        LicenseFlags.Bit21 |
                        LicenseFlags.Bit22 |
                        LicenseFlags.Bit23 |
                        LicenseFlags.Bit24 |
                        LicenseFlags.Bit25 |
                        LicenseFlags.Bit26 |
                        LicenseFlags.Bit27 |
                        LicenseFlags.Bit28 |
                        LicenseFlags.Bit29 |
                        LicenseFlags.Bit30 |
                        LicenseFlags.Bit31;
                        Access |= LicenseFlags.Bit2;
                        byte[] h = Encode();
                        // The adjusted Access value, converted to bytes, is passed with the
                        // encoded buffer to BufferCopier at offset 0.
                        byte[] i = IntBytes.Create((int)Access);
                        BufferCopier.Apply(i,h,0);
                        // A key size of 64 for Entropy selects Transform64, and any other size
                        // selects Transform32.
                        return DataProtector.GetKeySize(Entropy)==64?DataProtector.Transform64(h,Key):DataProtector.Transform32(h,Key);
                    }
                } finally { Access = e; }
            } catch { }
            // A null Key, or any exception caught above, ends here with an empty string.
            return string.Empty;
        }
    }
}
