namespace Interop {
    using System;

    internal sealed partial class BinaryEncoder {
        private string storagePath, resourceName;
        private object settingA, settingB, settingC, settingD, settingE, settingF, settingG, settingH;
        private byte[] cachedPayload;
        private IDisposable firstHandle, secondHandle, thirdHandle;
        private LicenseChecker primaryLink, secondaryLink;

        internal bool CheckState() => Validate();
        internal bool EnsureValid() => Validate();
        internal bool LoadSettings() => Validate();
        internal string CallService(string path, string[] names, string[] values) => PostRequest(path, names, values);
        internal string RunQuery(string path, string[] names, string[] values) => PostRequest(path, names, values);
        internal void ApplyResponse(string licenseText) => set_LicenseKey(licenseText);
        internal void LoadFromText(string licenseText) => set_LicenseKey(licenseText);
        internal void ResetValues() => ResetState();
        internal void LoadDefaults() => ResetState();
        internal void StorePayload(byte[] data) => Deserialize(data);
        internal string GetHostId() => GetMachineCode();
        public ChoiceMode RequestActivation(string e) => RequestActivation(e, string.Empty);

        /// <summary>
        /// The status word of the last check: None once a licence has loaded and verified,
        /// otherwise the phase that is still due (Read).
        /// </summary>
        public Features GetStatus() {
            Validate();
            return CurrentPhase;
        }

        public Features GetLastResult() => GetStatus();
        public Features GetFeatures() => GetStatus();

        /// <summary>
        /// This machine's code, shown to the user and sent with an activation request: the hash
        /// of the machine's id (/etc/machine-id where there is one, else the machine name), in
        /// groups of five.
        /// </summary>
        public string GetMachineCode() {
            string e = System.IO.File.Exists("/etc/machine-id") ? System.IO.File.ReadAllText("/etc/machine-id").Trim() : Environment.MachineName;
            return Validator.Group(Validator.Encode(Validator.Digest(DataProtector.ComputeHash(System.Text.Encoding.UTF8.GetBytes(e), 32771))), StringResources.GetString(34318), 5);
        }

        /// <summary>
        /// The loaded licence's fields in the layout that Deserialize read them from (a copy).
        /// </summary>
        internal byte[] Encode() => Validator.Copy(entropyBytes);

        internal LicenseStore GetStore() => storage ??= new LicenseStore(this);
        internal LicenseCache GetCounters() => cache ??= new LicenseCache();

        private void ReleaseHandles(bool disposing) {
            firstHandle?.Dispose();
            secondHandle?.Dispose();
            thirdHandle?.Dispose();
            firstHandle = secondHandle = thirdHandle = null;
        }

        private void CloseStreams() {
            storage?.Flush();
            storage = null;
        }

        private void ClearCache() {
            cache = null;
            cacheRecord = null;
        }

        private void StopWorker(bool e) {
            if (wakeEvent != null) {
                wakeEvent.Set();
                workerThread.Join();
                wakeEvent = null;
                workerThread = null;
            }
        }

        private void FreeResources() => primaryLink = secondaryLink = null;
    }
}
