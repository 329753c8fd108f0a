/*
 * Holds a license's state for COM callers: the key, the holder name and a set of short limits
 * whose feature bits live in Access. Every constructor ends up in the parameterless one first,
 * which applies the field defaults and ResetState; the others then store a storage mode and
 * location, a payload and possibly a key. Setting a key or clearing the license returns
 * CurrentState to Level0 and drops the cache, and Validate then calls TryLoad once and keeps its
 * outcome in CurrentState. Each getter calls Validate before reading its field, and the limit
 * setters throw unless Initialized is true.
 */
namespace Interop {
    using System;
    using System.Runtime.InteropServices;

    [
        ComVisible(true),
        ClassInterface(ClassInterfaceType.AutoDual),
        Guid("D5C6A29A-0399-46ad-880C-33F3A8A5B19F")
    ]
    internal sealed partial class BinaryEncoder {
        private const string LicensePropertyError = "Setting a license property is not allowed.";
        internal const int ExpectedKeyLength = 37;
        internal string KeyPath;
        internal string LicensedTo;
        internal byte[] Entropy;
        internal WriteOptions Access;
        internal LevelKind CurrentState;
        internal short FormatVersion;
        internal short Duration;
        internal short MaxUsers;
        internal short PrimaryValue;
        internal short SecondaryValue;
        internal short TertiaryValue;
        internal short QuaternaryValue;
        internal short QuinaryValue;
        internal byte[] Bits;
        internal SettingFlags Level;
        internal System.DateTime IssuedOn;
        internal System.DateTime ExpiresOn;
        internal System.TimeSpan TrialLength;
        internal string DefaultSettingsText;
        internal byte[] Challenge;
        private static byte[] sharedSalt;
        private System.EventHandler validatedHandler;
        private LicenseChecker validator;
        private System.EventHandler refreshedHandler;
        private LicenseChecker refresher;
        private LicenseStore storage;
        internal Features CurrentPhase;
        private LicenseCache cache;
        private CacheRecord cacheRecord;
        private byte[] entropyBytes;
        internal string ProductName;
        internal System.Reflection.AssemblyName AssemblyIdentity2;
        internal System.Reflection.Assembly Assembly;
        internal string registryPath;
        internal string Label;
        private ItemEventHandler changedHandler;
        private System.Threading.ManualResetEvent stopEvent;
        private System.Threading.Thread worker;
        private System.DateTime expiresAt;
        private System.EventHandler changeHandler;
        private System.Threading.ManualResetEvent wakeEvent;
        private System.Threading.Thread workerThread;
        internal byte[] payload;
        
        /// <summary>
        /// Runs the parameterless constructor first, so the field defaults and ResetState are
        /// applied before the passphrase goes to SetPayload.
        /// </summary>
        public BinaryEncoder(string passphrase) : this() => SetPayload(passphrase);

        /// <summary>
        /// Chaining to this(passphrase) stores the payload before the key is set, so the validation
        /// set_LicenseKey triggers already sees it.
        /// </summary>
        public BinaryEncoder(string licenseKey, string passphrase) : this(passphrase) => set_LicenseKey(licenseKey);

        /// <summary>
        /// Passes string.Empty as the location, so with StatusCode.Ready an empty string reaches
        /// SetStoragePath.
        /// </summary>
        public BinaryEncoder(StatusCode storageMode, string passphrase) : this(storageMode, string.Empty, passphrase) {
        }

        /// <summary>
        /// The mode is stored first. It decides whether location becomes the storage path, the
        /// machine id or the resource name; any other mode ignores it. The payload is set last.
        /// </summary>
        public BinaryEncoder(StatusCode storageMode, string location, string passphrase) : this() {
            SetStorageMode(storageMode);
            if (storageMode == StatusCode.Ready) SetStoragePath(location); if (storageMode == StatusCode.Running) SetMachineId(location); if (storageMode == StatusCode.Done) SetResourceName(location); SetPayload(passphrase);}
        /// <summary>
        /// These initializers run once per construction, since every constructor chain ends in the
        /// parameterless constructor, and they run before its body calls ResetState.
        /// </summary>
        internal byte[] Key = null;
        internal FlagKind2 Platform = FlagKind2.Flag0;
        internal MonitorFlags flags = MonitorFlags.None;
        internal bool Initialized = false;
        private bool isEnabled = true;
        /// <summary>
        /// Collects recorded errors: Validate adds TryLoad exceptions here, and set_LicenseKey and
        /// ClearLicense pass it to Panel2.Record.
        /// </summary>
        internal System.Collections.Hashtable ErrorLog = new System.Collections.Hashtable();
        internal string applicationName = null;
        private bool checkedOnce = false;
        internal LicenseUsage OptionalPartsValue = LicenseUsage.Default;
        internal StatusCode Scope = StatusCode.Ready;
        internal string Company = string.Empty;
        internal string ContactEmail = string.Empty;
        internal string CachedMachineId = string.Empty;
        internal string Passphrase = string.Empty;
        private StateKind ProtectionScope = StateKind.StateZero;
        internal string AppSuffix = string.Empty;
        internal int Interval = 0;
        /// <summary>
        /// CurrentState starts at Level0, the same value set_LicenseKey and ClearLicense restore
        /// before a reload.
        /// </summary>
        public BinaryEncoder() {
            CurrentPhase = Features.Read;
            CurrentState = LevelKind.Level0;
            ResetState();
            LicensedTo = string.Empty;
        }
        
        /// <summary>
        /// Restores the license fields to their unloaded defaults and leaves KeyPath, LicensedTo,
        /// CurrentState and the cache fields alone. 32767 is short.MaxValue, the value at which the
        /// Duration and Quota setters clear their feature bits.
        /// </summary>
        internal void ResetState() {
            // Once Initialized is true the defaults are no longer reapplied, so a failed
            // validation in set_LicenseKey keeps the current values.
            if (Initialized) {
                return;
            }

            Level = SettingFlags.None;
            Bits = null;
            IssuedOn = System.DateTime.MinValue;
            ExpiresOn = System.DateTime.MaxValue;
            expiresAt = System.DateTime.MaxValue;
            // Clears payload along with Challenge; the passphrase constructors call SetPayload
            // only after this() has already run this method.
            Challenge = payload = null;
            DefaultSettingsText = string.Empty;
            SecondaryValue = 32767;
            TertiaryValue = 32767;
            QuaternaryValue = 32767;
            QuinaryValue = 32767;
            Duration = 32767;
            MaxUsers = 32767;
            PrimaryValue = 32767;
            FormatVersion = 1;
            // Default feature bits; Bit13, Bit14 and Bit16, which the limit setters toggle, all
            // start cleared.
            Access = 
                WriteOptions.Bit1 | 
                WriteOptions.Bit2 | 
                WriteOptions.Bit4;
            Platform = FlagKind2.Flag0;
            flags = MonitorFlags.None;
            Key = null;
            Label = null;
            TrialLength = default(System.TimeSpan);
            Interval = 0;
            AssemblyIdentity2 = null;
        }

        public string get_LicenseKey() => KeyPath;

        /// <summary>
        /// If IsKeyValid returns true for the new value, the setter throws before changing
        /// anything. Otherwise it stores the normalized key, drops registryPath and the cache,
        /// returns CurrentState to Level0 and runs Validate at once, falling back to ResetState
        /// when the load fails.
        /// </summary>
        public void set_LicenseKey(string e) {
            if (IsKeyValid(e)) throw SharedInstance33.Create(StringResources.GetString(39066));
            KeyPath = Validator.Normalize(e);
            registryPath = null;
            CurrentPhase = Features.Read;
            CurrentState = LevelKind.Level0;
            cache = null;
            cacheRecord = null;
            Dispose();
            Panel2.Record(ErrorLog);
            if (!Validate()) ResetState();
        }

        /// <summary>
        /// Performs the same reset as set_LicenseKey but leaves KeyPath as it is and calls neither
        /// Validate nor ResetState.
        /// </summary>
        public void ClearLicense() {
            Dispose();
            registryPath = null;
            CurrentPhase = Features.Read;
            CurrentState = LevelKind.Level0;
            cache = null;
            cacheRecord = null;
            Panel2.Record(ErrorLog);
        }

        public string get_LicensedTo() => LicensedTo;

        public void set_LicensedTo(string e) => LicensedTo = e;
        
        public bool IsValid() => Validate();

        /// <summary>
        /// Loads at most once per reset. While CurrentState holds the enum's zero value, it calls
        /// TryLoad and stores Level2 on true or Level1 on false. An exception from TryLoad counts
        /// as failure and is recorded in ErrorLog under Features.Execute. In any other state it
        /// returns the stored outcome without calling TryLoad.
        /// </summary>
        internal bool Validate() {
            if (CurrentState == 0) {
                try {
                    CurrentState = TryLoad() ? LevelKind.Level2 : LevelKind.Level1;
                }
                catch (Exception e) {
                    CurrentState = LevelKind.Level1;
                    Holder80.Record(ErrorLog, Features.Execute, e);
                }
            }

            return CurrentState == LevelKind.Level2;
        }

        /// <summary>
        /// Discards Validate's result; the call only makes sure a load has been tried.
        /// FormatVersion is returned as it stands, which is 1 after ResetState.
        /// </summary>
        public short get_Seats() {
            var e = Validate();
            return FormatVersion;
        }

        /// <summary>
        /// Requires Initialized. A value of 1 clears the seat bit, and any other value sets it.
        /// </summary>
        public void set_Seats(short e) {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            FormatVersion = e;
            if (FormatVersion == 1) {
                // The mask names every bit from Bit0 to Bit31 except Bit16, so the AND clears only
                // Bit16. Example: from the ResetState value Bit1|Bit2|Bit4, set_Seats(5) adds
                // Bit16 and a later set_Seats(1) removes it again.
                Access &= 
                    WriteOptions.Bit0 | 
                    WriteOptions.Bit1 | 
                    WriteOptions.Bit2 | 
                    WriteOptions.Bit3 | 
                    WriteOptions.Bit4 | 
                    WriteOptions.Bit5 | 
                    WriteOptions.Bit6 | 
                    WriteOptions.Bit7 | 
                    WriteOptions.Bit8 | 
                    WriteOptions.Bit9 | 
                    WriteOptions.Bit10 | 
                    WriteOptions.Bit11 | 
                    WriteOptions.Bit12 | 
                    WriteOptions.Bit13 | 
                    WriteOptions.Bit14 | 
                    WriteOptions.Bit15 | 
                    WriteOptions.Bit17 | 
                    WriteOptions.Bit18 | 
                    WriteOptions.Bit19 | 
                    WriteOptions.Bit20 | 
                    WriteOptions.Bit21 | 
                    WriteOptions.Bit22 | 
                    WriteOptions.Bit23 | 
                    WriteOptions.Bit24 | 
                    WriteOptions.Bit25 | 
                    WriteOptions.Bit26 | 
                    WriteOptions.Bit27 | 
                    WriteOptions.Bit28 | 
                    WriteOptions.Bit29 | 
                    WriteOptions.Bit30 | 
                    WriteOptions.Bit31;
                    // Returning here skips the OR below, which would otherwise set Bit16 back.
                    return;
                }

            Access |= WriteOptions.Bit16;
        }

        /// <summary>
        /// Reports Bit16, which set_Seats sets for any value other than 1.
        /// </summary>
        public bool get_HasSeatFeature() {
            var e = Validate();
            return !((Access & WriteOptions.Bit16) == 0);
        }

        public short get_Duration() {
            var e = Validate();
            return Duration;
        }

        public void set_Duration(short e) {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            Duration = e;
            // For a short this holds only at 32767, the ResetState default. For example,
            // set_Duration(30) sets Bit13 and set_Duration(32767) clears it.
            if (Duration >= 32767) {
                // This mask leaves out only Bit13, so the AND clears the timed bit and keeps the
                // rest.
                Access &= 
                    WriteOptions.Bit0 | 
                    WriteOptions.Bit1 | 
                    WriteOptions.Bit2 | 
                    WriteOptions.Bit3 | 
                    WriteOptions.Bit4 | 
                    WriteOptions.Bit5 | 
                    WriteOptions.Bit6 | 
                    WriteOptions.Bit7 | 
                    WriteOptions.Bit8 | 
                    WriteOptions.Bit9 | 
                    WriteOptions.Bit10 | 
                    WriteOptions.Bit11 | 
                    WriteOptions.Bit12 | 
                    WriteOptions.Bit14 | 
                    WriteOptions.Bit15 | 
                    WriteOptions.Bit16 | 
                    WriteOptions.Bit17 | 
                    WriteOptions.Bit18 | 
                    WriteOptions.Bit19 | 
                    WriteOptions.Bit20 | 
                    WriteOptions.Bit21 | 
                    WriteOptions.Bit22 | 
                    WriteOptions.Bit23 | 
                    WriteOptions.Bit24 | 
                    WriteOptions.Bit25 | 
                    WriteOptions.Bit26 | 
                    WriteOptions.Bit27 | 
                    WriteOptions.Bit28 | 
                    WriteOptions.Bit29 | 
                    WriteOptions.Bit30 | 
                    WriteOptions.Bit31;
                    return;
                }

            // Any Duration below 32767, including zero and negatives, sets Bit13.
            Access |= WriteOptions.Bit13;
        }

        /// <summary>
        /// Reads Bit13 after Validate; set_Duration sets it for values below 32767.
        /// </summary>
        public bool get_HasTimedFeature() {
            var e = Validate();
            return !((Access & WriteOptions.Bit13) == 0);
        }

        public short get_Quota() {
            var e = Validate();
            return MaxUsers;
        }

        /// <summary>
        /// Applies the same rule as set_Duration, but to MaxUsers and Bit14: 32767 clears the bit
        /// and any other value sets it.
        /// </summary>
        public void set_Quota(short e) {
            if (!Initialized) throw ExceptionFactory.Create(StringResources.GetString(39254));
            MaxUsers = e;
            if (MaxUsers >= 32767) {
                    // This mask leaves out only Bit14, so the AND clears the quota bit and keeps
                    // the rest.
                    Access &= 
                        WriteOptions.Bit0 | 
                        WriteOptions.Bit1 | 
                        WriteOptions.Bit2 | 
                        WriteOptions.Bit3 | 
                        WriteOptions.Bit4 | 
                        WriteOptions.Bit5 | 
                        WriteOptions.Bit6 | 
                        WriteOptions.Bit7 | 
                        WriteOptions.Bit8 | 
                        WriteOptions.Bit9 | 
                        WriteOptions.Bit10 | 
                        WriteOptions.Bit11 | 
                        WriteOptions.Bit12 | 
                        WriteOptions.Bit13 | 
                        WriteOptions.Bit15 | 
                        WriteOptions.Bit16 | 
                        WriteOptions.Bit17 | 
                        WriteOptions.Bit18 | 
                        WriteOptions.Bit19 | 
                        WriteOptions.Bit20 | 
                        WriteOptions.Bit21 | 
                        WriteOptions.Bit22 | 
                        WriteOptions.Bit23 | 
                        WriteOptions.Bit24 | 
                        WriteOptions.Bit25 | 
                        WriteOptions.Bit26 | 
                        WriteOptions.Bit27 | 
                        WriteOptions.Bit28 | 
                        WriteOptions.Bit29 | 
                        WriteOptions.Bit30 | 
                        WriteOptions.Bit31;
                    return;
                }

            Access |= WriteOptions.Bit14;
        }

        /// <summary>
        /// Reads Bit14, which set_Quota sets for any MaxUsers value below 32767.
        /// </summary>
        public bool get_HasQuotaFeature() {
            bool e = Validate();
            return !((Access & WriteOptions.Bit14) == 0);
        }

        /// <summary>
        /// Ignores Validate's result here too and returns PrimaryValue as it stands, which is 32767
        /// after ResetState.
        /// </summary>
        public short get_Limit() {
            bool e = Validate();
            return PrimaryValue;
        }
    }
}
