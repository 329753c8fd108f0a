using System;
using Microsoft.Win32;

namespace Interop {
  internal sealed partial class BinaryEncoder {
    
    public bool ValidateActivation() {
      bool result = true;
      try {
        var names = new [] {StringResources.GetString(40937), StringResources.GetString(40995)};
        var values = new [] {ProtectString(KeyPath), AppSuffix};
        var response = CallService(StringResources.GetString(42296), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response))
          result = CameraHost.Parse(response);
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Read, ex);
      }
      return result;
    }
    
    public int GetDaysRemaining() {
      int result = Int32.MaxValue;
      try {
        var names = new [] {StringResources.GetString(40937), StringResources.GetString(40960), StringResources.GetString(40995)};
        var values = new [] {ProtectString(SensorHost.Concat(KeyPath, StringResources.GetString(40686), applicationName)), Utf8Converter.Convert(GetMachineId()), AppSuffix};
        var response = CallService(StringResources.GetString(42331), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response))
          result = IntParser.Parse(response);
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Read, ex);
      }
      return result;
    }
    
    public bool VerifyRemote() {
      bool result = false;
      try {
        var names = new [] {StringResources.GetString(40937), StringResources.GetString(40960), StringResources.GetString(40995)};
        var values = new [] {ProtectString(SensorHost.Concat(KeyPath, StringResources.GetString(40686), applicationName)), Utf8Converter.Convert(GetMachineId()), AppSuffix};
        var response = CallService(StringResources.GetString(42382), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response))
          result = CameraHost.Parse(response);
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Read, ex);
      }
      return result;
    }
    
    public string GetStoredSecretIfValid() {
      bool valid = false;
      try {
        bool loaded = LoadSettings();
        if(IsRegistered()) {
          var names = new [] {StringResources.GetString(40937), StringResources.GetString(40960), StringResources.GetString(40995)};
          var values = new [] {ProtectString(SensorHost.Concat(KeyPath, StringResources.GetString(40686), applicationName)), Utf8Converter.Convert(GetMachineId()), AppSuffix};
          var response = CallService(StringResources.GetString(41059), names, values);
          if(!Validator.IsNullOrEmpty(response)) {
            response = UnprotectString(response);
            if(!Validator.IsNullOrEmpty(response))
            valid = CameraHost.Parse(response);
          }
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Unlock, ex);
      }
      if(valid)
      return ReadStoredSecret();
      bool canOpen = CanOpenRegistryKey();
      return null;
    }
    
    public string TryGetStoredSecret() {
      try {
        bool loaded = LoadSettings();
        if(IsRegistered()) {
          return ReadStoredSecret();
        }
      }
      catch {
      }
      return null;
    }
    
    internal string ReadStoredSecret() {
      try {
        byte[] hash = DataProtector.Hash(new[] {entropyBytes, Entropy}, 32771);
        hash = Validator.Digest(hash);
        byte[] combined = Validator.Combine(new [] {hash, entropyBytes});
        string text = Validator.Encode(combined);
        text = Validator.Group(text, StringResources.GetString(34318), 5);
        return text;
      }
      catch {
        return null;
      }
    }
    
    internal bool ApplyVerifiedPayload(string encoded) {
      try {
        byte[] data = Validator.Decode(encoded);
        byte[] signature = new byte[8];
        ArrayCopier.Copy(data, 0, signature, 0, 8);
        byte[] payload = new byte[data.Length - 8];
        ArrayCopier.Copy(data, 8, payload, 0, payload.Length);
        byte[] hash = DataProtector.Hash(new [] {payload, Entropy}, 32771);
        hash = Validator.Digest(hash);
        if(!Validator.BytesEqual(signature, 0, hash, 0, signature.Length))
        return false;
        StorePayload(payload);
        KeyPath = String.Empty;
        CurrentPhase = Features.None;
        CurrentState = LevelKind.Level2;
        return true;
      }
      catch {
        return false;
      }
    }
    
    public string ResolveRegistryValue(string name)
    =>Validator.ToKeyName(Beta.Concat(KeyPath, name));
    
    void EnsureRegistryPath() {
      if(registryPath == null)
      registryPath = Validator.ToKeyName(KeyPath, true);
    }
    
    internal bool IsKeyPresent() {
      try {
        EnsureRegistryPath();
        return RegistryKeyExists(registryPath);
      }
      catch {
        return false;
      }
    }
    
    public bool RegistryKeyExists(string name) {
      try {
        RegistryKey machineKey = KeyOpener.Open(Registry.ClassesRoot, Beta.Concat(StringResources.GetString(42419), name));
        if(machineKey != null) {
          KeyCloser.Close(machineKey);
          return true;
        }
      }
      catch {
      }
      try {
        RegistryKey userKey = KeyOpener.Open(Registry.CurrentUser, Beta.Concat(StringResources.GetString(42432), name));
        if(userKey != null) {
          KeyCloser.Close(userKey);
          return true;
        }
      }
      catch {
      }
      return false;
    }
    
    internal bool IsRegistered() {
      try {
        EnsureRegistryPath();
        return HasRegistryKeyViaStore(registryPath);
      }
      catch {
        return false;
      }
    }
    
    public bool HasRegistryKeyViaStore(string name) {
      try {
        RegistryKey machineKey = KeyCreator.Create(Registry.ClassesRoot, Beta.Concat(StringResources.GetString(42419), name));
        if(machineKey != null) {
          KeyCloser.Close(machineKey);
          return true;
        }
      }
      catch {
      }
      try {
        RegistryKey userKey = KeyCreator.Create(Registry.CurrentUser, Beta.Concat(StringResources.GetString(42432), name));
        if(userKey != null) {
          KeyCloser.Close(userKey);
          return true;
        }
      }
      catch {
      }
      return false;
    }
    
    public bool CanOpenRegistryKey() {
      try {
        EnsureRegistryPath();
        return CanOpenRegistryKey(registryPath);
      }
      catch {
        return false;
      }
    }
    
    public bool CanOpenRegistryKey(string name) {
      bool machineDone = false;
      bool userDone = false;
      try {
        KeyRemover.Remove(Registry.ClassesRoot, Beta.Concat(StringResources.GetString(42419), name), false);
        machineDone = true;
      }
      catch {
      }
      try {
        KeyRemover.Remove(Registry.CurrentUser, Beta.Concat(StringResources.GetString(42432), name), false);
        userDone = true;
      }
      catch {
      }
      if(!machineDone)
      return userDone;
      return true;
    }
    
    public System.Exception InitializationError() {
      System.Exception error = null;
      try {
        var names = new [] {StringResources.GetString(40995)};
        var values = new [] {AppSuffix};
        string response = CallService(StringResources.GetString(42479), names, values);
      }
      catch(System.Exception ex) {
        error = ex;
      }
      return error;
    }
    
    public bool VerifyRegistration() {
      try {
        var names = new [] {StringResources.GetString(40937), StringResources.GetString(40960), StringResources.GetString(40995)};
        var values = new [] {ProtectString(KeyPath), Utf8Converter.Convert(GetMachineId()), AppSuffix};
        var response = CallService(StringResources.GetString(42516), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response))
          return CameraHost.Parse(response);
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Read, ex);
      }
      return false;
    }
    
    public bool VerifyRenewal() {
      try {
        var names = new [] {StringResources.GetString(40937), StringResources.GetString(40960), StringResources.GetString(40995)};
        var values = new [] {ProtectString(KeyPath), Utf8Converter.Convert(GetMachineId()), AppSuffix};
        var response = CallService(StringResources.GetString(42543), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response))
          return CameraHost.Parse(response);
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Read, ex);
      }
      return false;
    }
    
    bool IsWithinGracePeriod() {
      try {
        var names = new [] {StringResources.GetString(40995)};
        var values = new [] {AppSuffix};
        string response = CallService(StringResources.GetString(42572), names, values);
        if(!Validator.IsNullOrEmpty(response)) {
          response = UnprotectString(response);
          if(!Validator.IsNullOrEmpty(response)) {
            long ticks = LongParser.Parse(response);
            var stamp = ViewSlot.Create(ticks);
            TimeSpan elapsed = TimeSpanCalculator.Subtract(stamp, Clock.Now());
            if(MathHelper.Abs(SharedInstance18.Get(ref elapsed)) <= 4)
            return true;
          }
        }
      }
      catch(System.Exception ex) {
        Holder80.Set(ErrorLog, Features.Notify, ex);
      }
      return false;
    }
    
    public string UserName {
      get => AppSuffix;
      set {
        AppSuffix = value;
        if(AppSuffix == null)
        AppSuffix = String.Empty;
      }
    }
    
    protected internal byte[] ReadRegistryValue() {
      RegistryKey key = OpenStorageKey(false);
      try {
        if(key != null) {
          object value = key.GetValue(null);
          return value as byte[];
        }
      }
      finally {
        if(key != null)
        key.Dispose();
      }
      return null;
    }
    
    protected internal void WriteRegistryValue(byte[] data) {
      RegistryKey key = OpenStorageKey(true);
      try {
        if(key != null) {
          key.SetValue(null, data);
        }
      }
      finally {
        if(key != null)
        key.Dispose();
      }
    }
    
    RegistryKey OpenStorageKey(bool writable) {
      string keyName = Validator.ToKeyName(string.Concat(KeyPath, StringResources.GetString(37973)));
      RegistryKey key = null;
      try {
        if(writable) {
          key = Registry.ClassesRoot.CreateSubKey(string.Concat(StringResources.GetString(42419), keyName, StringResources.GetString(41725)));
        }
        else
        key = Registry.ClassesRoot.OpenSubKey(string.Concat(StringResources.GetString(42419), keyName, StringResources.GetString(41725)), false);
      }
      catch {
      }
      if(key == null) {
        try {
          if(writable)
          key = Registry.CurrentUser.CreateSubKey(string.Concat(StringResources.GetString(42432), keyName, StringResources.GetString(41725)));
          else
          key = Registry.CurrentUser.OpenSubKey(string.Concat(StringResources.GetString(42432), keyName, StringResources.GetString(41725)), false);
        }
        catch {
        }
      }
      return key;
    }
    
    protected internal byte[] ReadFallbackValue() {
      RegistryKey key = OpenKey(false);
      try {
        if(key != null) {
          object value = key.GetValue(null);
          return value as byte[];
        }
      }
      finally {
        if(key != null)
        key.Dispose();
      }
      return null;
    }
  }
}
