/*
 * Keeps this encoder's persisted settings and the flag word in Access, and reads, writes or
 * removes its text in one of three places chosen by Scope: a file at the storage path, a registry
 * value, or an assembly resource (read-only). Load and Delete return true only when a step
 * succeeded, Save also when Scope matches no case, and they swallow every exception. In registry
 * mode, all three start at the key name from GetMachineId and step to parent names through
 * GetParentKeyName until one level works. CopyStateFrom and AssignFrom copy settings from another
 * encoder but move its handles, stop event and worker, leaving the source without them.
 */
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Microsoft.Win32;


namespace Interop
{
    internal sealed partial class BinaryEncoder
    {
        /// <summary>
        /// Reads go through CheckState, while the setter checks Initialized itself and throws with
        /// a resource message when it is false.
        /// </summary>
        [ComVisible(false)]
        public AssemblyName AssemblyIdentity
        {
            get
            {
                CheckState();
                return this.AssemblyIdentity2;
            }
            set
            {
                // A non-null value sets Bit19, which HasAssemblyIdentity reports. Null clears it.
                // So HasAssemblyIdentity follows whether this setter last got a name.
                if (!Initialized)
                    throw ExceptionFactory.Create(StringResources.GetString(39254));
                this.AssemblyIdentity2 = value;
                if (value == null)
                {
                    // The mask lists every flag except Bit19, so the AND keeps the rest as they
                    // were; for example, Access holding Bit19 and Bit20 ends up holding only
                    // Bit20.
                    this.Access &= WriteOptions.Bit0
                        | WriteOptions.Bit1
                        | WriteOptions.Bit2
                        | WriteOptions.Bit3
                        | WriteOptions.Bit4
                        | WriteOptions.Bit5
                        | WriteOptions.Bit6
                        | WriteOptions.Bit7
                        | WriteOptions.Bit8
                        | WriteOptions.Bit9
                        | WriteOptions.Bit10
                        | WriteOptions.Bit11
                        | WriteOptions.Bit12
                        | WriteOptions.Bit13
                        | WriteOptions.Bit14
                        | WriteOptions.Bit15
                        | WriteOptions.Bit16
                        | WriteOptions.Bit17
                        | WriteOptions.Bit18
                        | WriteOptions.Bit20
                        | WriteOptions.Bit21
                        | WriteOptions.Bit22
                        | WriteOptions.Bit23
                        | WriteOptions.Bit24
                        | WriteOptions.Bit25
                        | WriteOptions.Bit26
                        | WriteOptions.Bit27
                        | WriteOptions.Bit28
                        | WriteOptions.Bit29
                        | WriteOptions.Bit30
                        | WriteOptions.Bit31;
                    return;
                }
                this.Access |= WriteOptions.Bit19;
            }
        }
        /// <summary>
        /// This reads the flag rather than testing AssemblyIdentity2 for null, and it stays in step
        /// because CopyFields copies Access together with a clone of the name.
        /// </summary>
        [ComVisible(false)]
        public bool HasAssemblyIdentity
        {
            get
            {
                CheckState();
                return ((Access & WriteOptions.Bit19) != 0);
            }
        }
        /// <summary>
        /// Only Bit20 of Access backs this property; the setter checks Initialized the same way
        /// AssemblyIdentity does.
        /// </summary>
        [ComVisible(false)]
        public bool IsReadOnly
        {
            get
            {
                CheckState();
                return ((this.Access & WriteOptions.Bit20) != 0);
            }
            set
            {
                if (!Initialized)
                    throw ExceptionFactory.Create(StringResources.GetString(39254));
                if (!value)
                {
                    // The mask lists every flag except Bit20, so clearing read-only leaves all
                    // other bits of Access untouched, Bit19 included.
                    this.Access &= WriteOptions.Bit0
                        | WriteOptions.Bit1
                        | WriteOptions.Bit2
                        | WriteOptions.Bit3
                        | WriteOptions.Bit4
                        | WriteOptions.Bit5
                        | WriteOptions.Bit6
                        | WriteOptions.Bit7
                        | WriteOptions.Bit8
                        | WriteOptions.Bit9
                        | WriteOptions.Bit10
                        | WriteOptions.Bit11
                        | WriteOptions.Bit12
                        | WriteOptions.Bit13
                        | WriteOptions.Bit14
                        | WriteOptions.Bit15
                        | WriteOptions.Bit16
                        | WriteOptions.Bit17
                        | WriteOptions.Bit18
                        | WriteOptions.Bit19
                        | WriteOptions.Bit21
                        | WriteOptions.Bit22
                        | WriteOptions.Bit23
                        | WriteOptions.Bit24
                        | WriteOptions.Bit25
                        | WriteOptions.Bit26
                        | WriteOptions.Bit27
                        | WriteOptions.Bit28
                        | WriteOptions.Bit29
                        | WriteOptions.Bit30
                        | WriteOptions.Bit31;
                    return;
                }
                this.Access |= WriteOptions.Bit20;
            }
        }

        /// <summary>
        /// This is the assembly that Load searches in resource mode, both for a manifest stream and
        /// for a ResourceManager.
        /// </summary>
        [SpecialName]
        public Assembly GetAssembly() => this.Assembly;

        [SpecialName]
        public void SetAssembly(Assembly value) => this.Assembly = value;

        /// <summary>
        /// CopyStateFrom does not copy CurrentState, so this method adds it. Like CopyStateFrom, it
        /// takes the other encoder's handles away.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never),
        ComVisible(false)]
        public void AssignFrom(BinaryEncoder other)
        {
            this.CopyStateFrom(other);
            this.CurrentState = other.CurrentState;
        }

        /// <summary>
        /// CopyFields runs first and ends with Dispose(true) on this instance, which happens before
        /// TransferHandles overwrites the handle fields with the other encoder's.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public void CopyStateFrom(BinaryEncoder other)
        {
            this.CopyFields(other);
            this.KeyPath = other.KeyPath;
            // Both encoders now reference the same link objects, but each link's Owner is set to
            // this instance, so the source no longer owns them.
            this.primaryLink = other.primaryLink;
            if (this.primaryLink != null)
                this.primaryLink.Owner = this;
            this.secondaryLink = other.secondaryLink;
            if (this.secondaryLink != null)
                this.secondaryLink.Owner = this;
            // CurrentPhase is copied here but CurrentState is not; AssignFrom copies that one.
            this.CurrentPhase = other.CurrentPhase;
            this.TransferHandles(other);
        }

        /// <summary>
        /// Each field moves rather than being shared: after the copy the source holds null, so only
        /// one encoder refers to a given handle, stop event or worker.
        /// </summary>
        private void TransferHandles(BinaryEncoder other)
        {
            this.firstHandle = other.firstHandle;
            other.firstHandle = null;
            this.secondHandle = other.secondHandle;
            other.secondHandle = null;
            this.thirdHandle = other.thirdHandle;
            other.thirdHandle = null;
            // stopEvent and worker move as a pair, so a worker is never separated from the event
            // kept beside it.
            this.stopEvent = other.stopEvent;
            this.worker = other.worker;
            other.stopEvent = null;
            other.worker = null;
        }

        /// <summary>
        /// Most fields are assigned directly, so reference-typed values are shared with the source.
        /// Bits goes through Validator.Copy and the assembly name is cloned.
        /// </summary>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public void CopyFields(BinaryEncoder other)
        {
            this.Access = other.Access;
            this.settingA = other.settingA;
            this.flags = other.flags;
            this.Level = other.Level;
            this.Bits = Validator.Copy(other.Bits);
            this.settingB = other.settingB;
            this.settingC = other.settingC;
            this.settingD = other.settingD;
            this.payload = other.payload;
            this.SecondaryValue = other.SecondaryValue;
            this.DefaultSettingsText = other.DefaultSettingsText;
            this.cachedPayload = other.cachedPayload;
            this.TertiaryValue = other.TertiaryValue;
            this.QuaternaryValue = other.QuaternaryValue;
            this.QuinaryValue = other.QuinaryValue;
            this.settingE = other.settingE;
            this.settingF = other.settingF;
            this.PrimaryValue = other.PrimaryValue;
            this.settingG = other.settingG;
            this.Label = other.Label;
            this.settingH = other.settingH;
            this.Interval = other.Interval;
            this.expiresAt = other.expiresAt;
            // Cloning keeps later changes to one encoder's AssemblyName from showing in the other;
            // a null name stays null.
            this.AssemblyIdentity2 = other.AssemblyIdentity2 == null ? null : other.AssemblyIdentity2.Clone() as AssemblyName;
            // Dispose(true) is called on this instance after all fields are copied, so it runs
            // with the copied values in place.
            this.Dispose(true);
        }

        [SpecialName]
        public StatusCode GetStorageMode() => this.Scope;

        /// <summary>
        /// Changing the mode resets CurrentPhase to Read and CurrentState to Level0, calls Dispose,
        /// and then passes ErrorLog to Panel2.Invoke, in that order.
        /// </summary>
        [SpecialName]
        public void SetStorageMode(StatusCode value)
        {
            this.Scope = value;
            this.CurrentPhase = Features.Read;
            this.CurrentState = LevelKind.Level0;
            this.Dispose();
            Panel2.Invoke(ErrorLog);
        }

        /// <summary>
        /// Any exception, including one from a helper, ends in the outer catch and yields false. A
        /// Scope other than Ready, Running or Done matches no case and also returns false.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool Load()
        {
            bool success = false;
            try
            {
                switch (this.Scope)
                {
                    case StatusCode.Ready:
                    {
                        // GetStoragePath builds and caches a default path when none is set, so
                        // loading from a file works without a path having been assigned.
                        StreamReader streamreader = RequestSlot.Create(this.GetStoragePath());
                        try
                        {
                            this.LoadFromText(ReaderHelper.Invoke(streamreader));
                            success = true;
                        }
                        finally
                        {
                            if (streamreader != null)
                                SharedInstance80.Invoke(streamreader);
                        }
                        break;
                    }
                    case StatusCode.Running:
                    {
                        RegistryKey registrykey = null;
                        string text = null;
                        // The search starts at the name GetMachineId returns and continues through
                        // its parent names until a value loads or GetParentKeyName returns null.
                        string text2 = this.GetMachineId();
                        do
                        {
                            try
                            {
                                // Load passes false as the last argument, where Save and Delete
                                // pass true.
                                if (this.TryResolveRegistryPath(ref registrykey, ref text, text2, false))
                                {
                                    // The key from this iteration is kept in registrykey2 so the
                                    // finally releases that key even if decoding or LoadFromText
                                    // throws.
                                    RegistryKey registrykey2 = registrykey;
                                    try
                                    {
                                        // A byte[] value is turned into text through
                                        // EncodingProvider before loading, and a string value
                                        // loads as it is. Any other type or null matches no case,
                                        // so success stays false and the loop tries the parent
                                        // name.
                                        switch (InstanceHolder54.Invoke(registrykey, text))
                                        {
                                            case byte[] array:
                                                this.LoadFromText(
                                                    InstanceHolder15.Invoke(
                                                        EncodingProvider.Create(),
                                                        array, 0, array.Length));
                                                success = true;
                                                break;
                                            case string stringObject:
                                                this.LoadFromText(stringObject);
                                                success = true;
                                                break;
                                        }
                                    }
                                    finally
                                    {
                                        if (registrykey2 != null)
                                            SharedInstance80.Invoke(registrykey2);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (success)
                            {
                                break;
                            }
                            text2 = this.GetParentKeyName(text2);
                        } while (text2 != null);
                        break;
                    }
                    case StatusCode.Done:
                    {
                        // The resource name is read before ResetValues runs, so the name in use is
                        // the one set before the reset.
                        string text3 = this.resourceName;
                        this.ResetValues();
                        // The comma's position chooses the source. With no comma (-1), the whole
                        // name is a manifest resource in Assembly. Otherwise it splits: for "A,B"
                        // num is 1, the part before the comma is "A" and the id is "B".
                        int num = DecoderSlot.Invoke(text3, ',');
                        if (num == -1)
                        {
                            Stream stream =
                                Aspen.Invoke(
                                    this.Assembly, text3);
                            // A missing manifest resource gives a null stream, so nothing loads
                            // and Load returns false.
                            if (stream != null)
                            {
                                StreamReader streamreader2 =
                                    ReaderFactory.Create(stream,
                                        DefaultEncoding.Create());
                                this.LoadFromText(ReaderHelper.Invoke(streamreader2));
                                // The reader and the stream are released only after LoadFromText
                                // returns; they are not in a finally block.
                                InstanceHolder162.Invoke(streamreader2);
                                SharedInstance01.Invoke(stream);
                                success = true;
                            }
                        }
                        else
                        {
                            string text4 = InstanceHolder50.Invoke(text3, 0, num);
                            // Every occurrence of one resource string is removed from the base
                            // name before it is used for the ResourceManager.
                            text4 = HolderThirtyThree.Invoke(text4,
                                StringResources.GetString(41475),
                                "");
                            string id = InstanceHolder08.Invoke(text3, num + 1);
                            ResourceManager resourceManager =
                                ResourceManagerFactory.Create(text4,
                                    this.Assembly);
                            // The cast with as turns a resource that is not a string into null,
                            // which is then passed to LoadFromText.
                            this.LoadFromText(
                                Combo.Invoke(resourceManager,
                                    id) as string);
                            ResourceReleaser.Invoke(resourceManager);
                            success = true;
                        }
                        break;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// Returns null once the name no longer contains the first resource string, which ends the
        /// registry loops. Otherwise it replaces that text with the second resource string to form
        /// the next name to try.
        /// </summary>
        private string GetParentKeyName(string keyName)
            => TextMatcher.Invoke(keyName,
                StringResources.GetString(41496))
                ? HolderThirtyThree.Invoke(keyName,StringResources.GetString(41496),StringResources.GetString(41517))
                : null;

        /// <summary>
        /// Save writes KeyPath, not text gathered from a load. It returns false when a step throws,
        /// but true when Scope matches no case.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool Save()
        {
            bool success = false;
            try
            {
                switch (this.Scope)
                {
                    case StatusCode.Ready:
                    {
                        StreamWriter streamwriter = WriterFactory.Create(this.GetStoragePath());
                        try
                        {
                            WriterHelper.Invoke(streamwriter, this.KeyPath);
                            success = true;
                        }
                        finally
                        {
                            if (streamwriter != null)
                                SharedInstance80.Invoke(streamwriter);
                        }
                        break;
                    }
                    case StatusCode.Running:
                    {
                        RegistryKey registrykey = null;
                        string text = null;
                        string text2 = this.GetMachineId();
                        do
                        {
                            try
                            {
                                if (this.TryResolveRegistryPath(ref registrykey, ref text, text2, true))
                                {
                                    RegistryKey registrykey2 = registrykey;
                                    try
                                    {
                                        byte[] bytes =
                                            Ember.Invoke(
                                                EncodingProvider.Create(),
                                                this.KeyPath);
                                        // The value is stored as bytes, so a later Load reads it
                                        // through the byte[] case.
                                        Holder81.Invoke(registrykey, text, bytes);
                                        success = true;
                                    }
                                    finally
                                    {
                                        if (registrykey2 != null)
                                            SharedInstance80.Invoke(registrykey2);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (success)
                            {
                                break;
                            }
                            text2 = this.GetParentKeyName(text2);
                        } while (text2 != null);
                        break;
                    }
                    case StatusCode.Done:
                        // Resource mode cannot be written; the exception is caught by the outer
                        // catch, so Save simply returns false.
                        throw ExceptionFactory.Create(StringResources.GetString(41572));
                }
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// In file mode success needs the check on the storage path to pass first. Resource mode
        /// and unknown modes return false.
        /// </summary>
        [MethodImpl(MethodImplOptions.PreserveSig)]
        public bool Delete()
        {
            bool success = false;
            try
            {
                switch (this.Scope)
                {
                    case StatusCode.Ready:
                    {
                        try
                        {
                            if (HolderSeventeen.Create(this.GetStoragePath()))
                            {
                                Gamma.Create(this.GetStoragePath());
                                success = true;
                            }
                        }
                        catch
                        {
                        }
                        break;
                    }
                    case StatusCode.Running:
                    {
                        RegistryKey registrykey = null;
                        string item = null;
                        string text = this.GetMachineId();
                        do
                        {
                            try
                            {
                                if (this.TryResolveRegistryPath(ref registrykey, ref item, text, true))
                                {
                                    RegistryKey registrykey2 = registrykey;
                                    try
                                    {
                                        // The value is removed from the first level whose path
                                        // resolves with true; parents are tried only when that
                                        // fails or throws.
                                        RegistryValueRemover.Invoke(registrykey, item, false);
                                        success = true;
                                    }
                                    finally
                                    {
                                        if (registrykey2 != null)
                                            SharedInstance80.Invoke(registrykey2);
                                    }
                                }
                            }
                            catch
                            {
                            }
                            if (success)
                            {
                                break;
                            }
                            text = this.GetParentKeyName(text);
                        } while (text != null);
                        break;
                    }
                }
            }
            catch
            {
            }
            return success;
        }

        /// <summary>
        /// The default path joins a normalized form of the text from InstanceHolder692 with a name
        /// made from its file-name part and a resource suffix. Any failure returns an empty string
        /// instead of throwing.
        /// </summary>
        private string BuildDefaultPath()
        {
            try
            {
                string text = InstanceHolder692.Create();
                string text2 = FileNameHelper.Create(text);
                text = PathNormalizer.Create(text);
                text = SharedInstance72.Create(text,
                    Beta.Create(text2,
                        StringResources.GetString(41685)));
                return text;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// The transformed Passphrase is placed between two resource strings; on any exception the
        /// result is an empty string.
        /// </summary>
        private string BuildDefaultKeyName()
        {
            try
            {
                string text = Validator.Transform(this.Passphrase);
                text = SensorHost.Create(
                    StringResources.GetString(41702), text,
                    StringResources.GetString(41725));
                return text;
            }
            catch
            {
            }
            return string.Empty;
        }

        /// <summary>
        /// A null or empty path triggers BuildDefaultPath. If that also returns empty, nothing
        /// usable is cached and the next call builds it again.
        /// </summary>
        [SpecialName]
        public string GetStoragePath()
        {
            if (this.storagePath == null || Holder39.Invoke(this.storagePath) == 0)
                this.storagePath = this.BuildDefaultPath();
            return this.storagePath;
        }

        /// <summary>
        /// Setting null or an empty string makes the next GetStoragePath fall back to the default
        /// path.
        /// </summary>
        [SpecialName]
        public void SetStoragePath(string value) => this.storagePath = value;

        [SpecialName]
        public string GetResourceName() => this.resourceName;

        /// <summary>
        /// Load in resource mode reads this as a manifest resource name or, when it has a comma, as
        /// a base name and an id.
        /// </summary>
        [SpecialName]
        public void SetResourceName(string value) => this.resourceName = value;
    }
}
