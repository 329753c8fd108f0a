namespace Interop {
    using System;
    using System.Collections;

    /// <summary>
    /// Where BinaryEncoder keeps the licence text: a file beside the program, the registry, or a
    /// manifest resource.
    /// </summary>
    internal enum StatusCode {
        Ready,
        Running,
        Done
    }

    /// <summary>
    /// Which parts of the bound assembly name the licence carries.
    /// </summary>
    [Flags]
    internal enum LicenseUsage : byte {
        Default = 0,
        Name = 1,
        Major = 2,
        Minor = 4,
        Build = 8,
        Revision = 16,
        PublicKeyToken = 32
    }

    [Flags]
    internal enum MonitorFlags : byte {
        None = 0,
        HasExpiry = 1,
        HasPayload = 2
    }

    internal sealed class LicenseChecker {
        internal BinaryEncoder Owner;
    }

    internal sealed class CacheRecord {
    }

    /// <summary>
    /// The usage counters of a licence whose limits are counted.
    /// </summary>
    internal sealed class LicenseCache {
        private short primaryCount, tertiaryCount, quaternaryCount, quinaryCount;
        public short GetPrimaryCount() => primaryCount;
        public void SetPrimaryCount(short value) => primaryCount = value;
        public short GetTertiaryCount() => tertiaryCount;
        public void SetTertiaryCount(short value) => tertiaryCount = value;
        public short GetQuaternaryCount() => quaternaryCount;
        public void SetQuaternaryCount(short value) => quaternaryCount = value;
        public short GetQuinaryCount() => quinaryCount;
        public void SetQuinaryCount(short value) => quinaryCount = value;
    }

    /// <summary>
    /// The licence's value store, kept as one registry value under the licence's storage key.
    /// </summary>
    internal sealed class LicenseStore {
        private readonly BinaryEncoder owner;
        internal Hashtable Values;

        public LicenseStore(BinaryEncoder owner) {
            this.owner = owner;
            byte[] stored = owner.ReadRegistryValue();
            Values = stored == null ? new Hashtable() : (Hashtable)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new System.IO.MemoryStream(stored));
        }

        public void Flush() {
            var stream = new System.IO.MemoryStream();
            new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, Values);
            owner.WriteRegistryValue(stream.ToArray());
        }

        public void Clear() {
            Values.Clear();
            Flush();
        }

        public void Apply() => Flush();

        public bool CanApply() => Values.Count > 0;
    }

    /// <summary>
    /// Checks a name and a capability against the loaded licence: the licence must be valid, the
    /// name must be its title and the capability its product, compared without case when the
    /// flags are Enabled. An empty name or capability is not compared.
    /// </summary>
    internal sealed class AuthenticationRequest {
        private readonly BinaryEncoder owner;
        private string name, capability;
        private ToggleState2 flags;

        public AuthenticationRequest(BinaryEncoder owner) => this.owner = owner;
        public void SetName(string value) => name = value;
        public void SetCapability(string value) => capability = value;
        public void SetFlags(ToggleState2 value) => flags = value;

        public bool Validate() {
            if (!owner.IsValid()) return false;
            bool h = flags == ToggleState2.Enabled;
            return (Validator.IsNullOrEmpty(name) || string.Compare(name, owner.GetTitle(), h) == 0)
                && (Validator.IsNullOrEmpty(capability) || string.Compare(capability, owner.Product, h) == 0);
        }
    }
}
