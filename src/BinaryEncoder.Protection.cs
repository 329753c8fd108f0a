/*
 * Resolves registry paths, manages a machine id and a passphrase-derived entropy key, and protects
 * strings according to a scope: passed through, scrambled, or encrypted with a hash prefix.
 * ProtectString and UnprotectString wrap every value that QueryAndStore, QueryValue and the
 * TryStore methods send through RunQuery, and successful non-empty replies reach ApplyResponse.
 * The permission checks (AllowsLevel, IsBitSet, RequiresVerification, IsFeatureEnabled) call
 * Validate first, or call it when Initialized is false, before reading Level, Bits, Access or
 * CurrentState. Helpers convert between standard Base64 and Validator's encoding and parse
 * separator-delimited name=value settings.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Collections;

namespace
Interop
{
	internal sealed partial class
	BinaryEncoder
	{
		private
		bool
		TryResolveRegistryPath
		(ref Microsoft.Win32.RegistryKey e,ref string h,string i,bool j){
			try{
				// A path with no backslash cannot name a subkey, so it fails before any hive
				// matching.
				int	k=SharedInstance71.Invoke(i,'\\');
				if(k==-1)
					return	false;
				// Text after '@' becomes the value name in h and is cut from the path; with no
				// '@', h is empty.
				int l=SharedInstance71.Invoke(i,'@');
				if(l==-1)h=string.Empty;
				else {
					h=InstanceHolder08.Invoke(i,l+1);
					i=InstanceHolder50.Invoke(i,0,l);
				}
				// Each hive is recognised by either of two prefixes, and the matched prefix is
				// skipped by a fixed count of 5 characters, or 4 for Users. An unrecognised prefix
				// returns false.
				if(TextMatcher.Invoke
				(i,StringResources.GetString(41756))
					|| TextMatcher.Invoke
				(i,StringResources.GetString(41765)))
				{
					e=Microsoft.Win32.Registry.LocalMachine;
					i=InstanceHolder08.Invoke(i,5);
				}else if(TextMatcher.Invoke
				(i,StringResources.GetString(41802))
					|| TextMatcher.Invoke
				(i,StringResources.GetString(41811)))
				{
					e=Microsoft.Win32.Registry.ClassesRoot;
					i=InstanceHolder08.Invoke(i,5);
				}else if(TextMatcher.Invoke
				(i,StringResources.GetString(41846))
					|| TextMatcher.Invoke
				(i,StringResources.GetString(41855)))
				{
					e=Microsoft.Win32.Registry.CurrentUser;
					i=InstanceHolder08.Invoke(i,5);
				}else if(TextMatcher.Invoke
				(i,StringResources.GetString(41890))
					|| TextMatcher.Invoke
				(i,StringResources.GetString(41897)))
				{
					e=Microsoft.Win32.Registry.Users;
					i=InstanceHolder08.Invoke(i,4);
				}else
					return	false;
				// j chooses between creating the subkey and only opening it; a null key, or any
				// exception, gives false.
				if(j)
					e=KeyCreator.Invoke(e,i);
				else
					e=InstanceHolder04.Invoke(e,i,false);
				return	!(e == null);
			}catch{}
			return	false;
		}
		
		//
		//***************************
		//	public functions
		//

		public
		string	GetMachineId()
		{
			// The id is built lazily and rebuilt whenever the stored value is null or Holder39
			// yields zero for it, so SetMachineId(null) restores the default on the next call.
			if(CachedMachineId==null || Holder39.Invoke(CachedMachineId)==0)CachedMachineId=BuildDefaultKeyName();
			return	CachedMachineId;
		}
		public void	SetMachineId(string e)=>CachedMachineId=e;
		public string	GetPayload2()=>Passphrase;
		public void
		SetPayload
		(string e)
		{
			// Empty input is rejected up front, before any state is reset.
			if(Validator.IsNullOrEmpty(e))
				throw	StateExceptionFactory.Execute
				(StringResources.GetString(41918));
			// Phase and state are reset and the object disposed before decoding, so a failed call
			// still leaves it reset.
			CurrentPhase=Features.Read;
			CurrentState=LevelKind.Level0;
			Dispose();
			Panel2.Invoke
			(ErrorLog);
			try{
				if(e ==null)
					e =string.Empty;
				e =ManifestHolder.Invoke(e );
				byte[]	h=Base64Decoder.Execute(e);
				// Entropy and Passphrase change together, and only when decoding yields bytes. If
				// Validate then fails, LoadDefaults runs.
				if(!Validator.IsNullOrEmpty(h))
				{
					Entropy=h;
					Passphrase=e;
				}
				if(!Validate())
					LoadDefaults();
			}catch	(Exception i)
			{
				// On failure Entropy is cleared and the cause is wrapped in a new exception.
				Entropy=null;
				throw GumHolder.Execute
				(StringResources.GetString(41995)
					,i);
			}
		}
		/// <summary>
		/// Uses ToggleState2.Disabled as the default flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		Authenticate
		(string
		e, string h)=>Authenticate
		(
			e, h, ToggleState2.Disabled
		);
		/// <summary>
		/// Every overload ends in AuthenticationRequest.Validate, so its result is the result here.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		Authenticate
		(
		string	e
		, string	h
		, ToggleState2	i	
		){
			AuthenticationRequest	j = new
			AuthenticationRequest (this);

			j.SetName(e);
			j.SetCapability(h);
			j.SetFlags (i);

			return	j.Validate(  );
		}
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		Authenticate
		(AuthenticationRequest	e
		)
		{
			return	e.Validate(  );
		}

		[
		EditorBrowsable(EditorBrowsableState.Never)
		]
		public void
		Reset2
		(  )
		{
			GetStore(
			).Clear(	);
		}
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		RequiresVerification
		(	)
		{
			bool	e=Validate();

			// Any state other than Level2 needs verification; in Level2 it depends on Access
			// sharing bits with Combination1.
			if(CurrentState!=LevelKind.Level2)
				return	true;
			return	!((Access & WriteOptions.Combination1)==
			0);
		}
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		IsFeatureEnabled
		(	)
		{
			// A feature counts as enabled only when verification applies and GetFeatures shares a
			// bit with Features.Default.
			if(!RequiresVerification())
				return	false;
			return	!((GetFeatures()&Features.Default)==0);
		}

		public
		StateKind GetProtectionScope()=>
		ProtectionScope;

		public void
		SetProtectionScope
		(StateKind e)=>
		ProtectionScope=e;

		[
		MethodImplAttribute(MethodImplOptions.PreserveSig)
		]
		public string	ProtectString(
		string e)
		{
			// StateTwo returns the input unchanged, even null; other scopes turn null or empty
			// into an empty string.
			if(ProtectionScope==StateKind.StateTwo)
				return	e;
			if(Validator.IsNullOrEmpty(e))
				return	string.Empty;
			byte[]	h=Ember.Invoke(EncodingProvider.Execute(),e);
			if(ProtectionScope==StateKind.Encrypted)
			{
				// The output is the hash of the plaintext followed by the ciphertext, so
				// UnprotectString can check integrity after decrypting.
				byte[]	i=DataProtector.ComputeHash(
				h
				,32768+3u	//	0x8003
					);
				byte[]	j=SecretCipher.Encrypt(h,Entropy);
				byte[]	k =Validator.Concat(new byte[2][]{i, j});
				return	Utf8Converter.Execute(k);
			}
			// Scramble works on the byte array in place before it is converted to text.
			Validator.Scramble(h);
			return	Utf8Converter.Execute(h);
		}
		[
		 MethodImplAttribute(MethodImplOptions.PreserveSig)
		]
		public string	UnprotectString(
		string e)
		{
			if(ProtectionScope==StateKind.StateTwo)
				return	e;
			if(Validator.IsNullOrEmpty(e))
				return	string.Empty;
			string	h	=	null;
			byte[]	i=Base64Decoder.Execute(e);
			if(ProtectionScope==StateKind.Encrypted)
			{
				byte[]	j	,k;
				// The first 16 bytes are taken as the stored hash and the rest as ciphertext.
				Validator.SplitHash(i	,out j,out k ,16);
				byte[]	l=SecretCipher.Decrypt(k,Entropy);
				byte[]	m=DataProtector.ComputeHash
				(l,32768+3u);

				// Only the first 16 bytes of the recomputed hash are compared; a mismatch returns
				// null, not an exception.
				if(Validator.BytesEqual(j,0,m,0,16))
					h =InstanceHolder15.Invoke
					(EncodingProvider.Execute(),l,0,l.Length);
				return	h;
			}
			Validator.Scramble(i);
			return InstanceHolder15.Invoke(EncodingProvider.Execute(),i,0,i.Length);
		}
		static internal bool
		IsValidKey
		(string e)
		{
			if(e==null)
				return	false;
			// A key must have exactly ExpectedKeyLength and decode through Validator.FromBase64;
			// null fails at once.
			if(Holder39.Invoke(e)!=ExpectedKeyLength)
				return	false;
			byte[]	h=Validator.FromBase64(e);
			if(h==null)
				return	false;
			return	true;
		}
		static public bool
		IsKeyValid
		(string	e)
		{
			return	IsValidKey(e);
		}

		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		AllowsLevel
		(SettingFlags	e
		,bool
		h)
		{
			if(!Initialized)
				if(!Validate())
					return	false;
			// Zero Level always denies. A request with no bits in common with Level is allowed
			// only when h is set and Level compares greater than the request.
			if(Level==	SettingFlags.Disabled
			)
			return	false;
			if((Level&e)==SettingFlags.Disabled
			)
			{
				if(h)
					return
					Level	>e;
				return	false;
			}
			return	true;
		}
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		IsBitSet
		(int e)=>	IsBitSet(e,false);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public bool
		IsBitSet
		(int	e,bool	h)
		{
			if(!Initialized)
				if(!Validate())
					return	false;
			if(Bits==null)
				return	false;
			// An index is converted by zero base.
			try{
				// The index is 1-based: e = 10 becomes 9, giving byte 1 and bit 1, mask 2.
				e--;
				// A Byte can indicate 8 products.
				int	i=e/8;
				int	j=e%8;
				if(i>=Bits.Length)
					return	false;
				bool	k=(Bits[i]&(1<<j))>0;
				if(k)return	k;
				// With h set, a higher bit also satisfies the check. Bits below j sum to less than
				// 1 << j, so a larger byte value means a higher bit in the same byte is set. After
				// that, any non-zero later byte satisfies it.
				if(h)
				{
					int	l=1<<j;
					if(Bits[i]>l)
						return	true;
					for(int	m=i+1;m<Bits.Length;m++)
						if(Bits[m]!=0)
							return	true;
				}
			}catch{}
			return	false;
		}

		[MethodImplAttribute(MethodImplOptions.PreserveSig)]
		public bool	QueryAndStore	(string e,	string h)
		{
			if(e==null)
				throw	ConstantHolder37.Execute
				(StringResources.GetString(42137)
				);
			if(h==null)
				h=string.Empty;
			bool	i = false;
			try{
				// Names and values are parallel arrays; the first two values are protected, while
				// the host id and AppSuffix go as they are.
				string[]	j	=new	string[4]{	StringResources.GetString(42137), StringResources.GetString(41093), StringResources.GetString(40960) 	, StringResources.GetString(40995)};
				string[]	k	=new	string[4]{	ProtectString(e)	, ProtectString(h) , GetHostId() , AppSuffix };
				string	l	=RunQuery
				(StringResources.GetString(42160)
				,j,k);
				// UnprotectString may return null on a hash mismatch, and that counts as failure
				// as an empty reply does.
				l	=UnprotectString(l);
				if(l!=null)
					if(Holder39.Invoke(l)>0)
					{
						ApplyResponse(l);
						return	true;
					}
			}
			catch(Exception ex)
			{
				Holder80.Invoke(ErrorLog
				,Features.Read,ex);
			}
			return	i;
		}
		[MethodImplAttribute(MethodImplOptions.PreserveSig)]
		public string 	QueryValue	(string e)
		{
			if(e==null)
				throw	ConstantHolder37.Execute
				(StringResources.GetString(42137)
					);
			string	h=null;
			try{
				string[]	i	=new	string[2]{		StringResources.GetString(42137)	, StringResources.GetString(40995) };
				string[]	j	=new	string[2]{
					ProtectString(e)
					, AppSuffix };
				string	k	=RunQuery
				(StringResources.GetString(42203)
					,i,j);
				// A bad or mismatched reply gives null, as does any exception.
				string m=UnprotectString(k);
				return	m	;
			}catch(Exception ex)
			{
				Holder80.Invoke(ErrorLog
				,Features.Read,ex);
			}
			return	h;
		}
		[MethodImplAttribute(MethodImplOptions.PreserveSig)]
		public bool 	TryStoreValue	(string e)
		{
			// This function returns bool value but does not raise exception.
			if(e==null)
				e=string.Empty;
			bool	h = false;
			try{
				string[]	i	=new	string[4]{		StringResources.GetString(40937), StringResources.GetString(41093), StringResources.GetString(40960)		, StringResources.GetString(40995)	};
				// The stored KeyPath is sent with the caller's value under the same field layout
				// that QueryAndStore uses.
				string[]	j	=new	string[4]{	ProtectString(KeyPath)	, ProtectString(e)	, GetHostId() , AppSuffix };
				string	k	=RunQuery
				(StringResources.GetString(42244)
					,i,j);
				k	=UnprotectString(k);
				if(k!=null)
					if(Holder39.Invoke(k)>0)
					{
						ApplyResponse(k);
						return	true;
					}
			}catch(Exception ex)
			{
				Holder80.Invoke(ErrorLog
				,Features.Read,ex);
			}
			return	h;
		}
		[MethodImplAttribute(MethodImplOptions.PreserveSig)]
		public bool 	TryStoreMatchingValue	(string e)
		{
			// This function returns bool value but does not raise exception.
			if(e==null)
				e=string.Empty;
			bool	h = false;
			try{
				string[]	i	=new	string[4]{		StringResources.GetString(40937), StringResources.GetString(41093), StringResources.GetString(40960)
					, StringResources.GetString(40995)	};
				string[]	j	=new	string[4]{	ProtectString(KeyPath)
					, ProtectString(e)	, GetHostId() , AppSuffix};
				string	k	=RunQuery
				(StringResources.GetString(42269)
					,i,j);
				k	=UnprotectString(k);
				if(k!=null)
					if(Holder39.Invoke(k)>0)
						if(KeyMatcher.Execute(KeyPath,k))
						{
							ApplyResponse(k);
							return	true;
						}
			}catch(Exception ex)
			{
				Holder80.Invoke(ErrorLog,Features.Read,ex);
			}
			return	h;
		}
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public string	BytesToText(byte[]	e)=>	Convert.ToBase64String(e);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public byte[]	TextToBytes(string	e)=>	Convert.FromBase64String(e);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public string	EncodeToBase64(byte[]	e)=>	Validator.ToBase64(e);
		[MethodImpl(MethodImplOptions.PreserveSig)]
		public byte[]	DecodeFromBase64(string	e)=>	Validator.FromBase64(e);
		/// <summary>
		/// Converts standard Base64 into Validator's encoding; null input, bad text or any failure
		/// yields null.
		/// </summary>
		public string	TextToBase64Safe(string	e)
		{
			string	j=null;
			try	{
				byte[]	i =Convert.FromBase64String(e);
				if(i!=null)
					j=Validator.ToBase64(i);
			}catch{};
			return	j;
		}
		/// <summary>
		/// Reverse of TextToBase64Safe, also null on failure.
		/// </summary>
		public string	Base64ToTextSafe(string	e)
		{
			string	j=null;
			try	{
				byte[]	i =Validator.FromBase64(e);
				if(i!=null)
					j=Convert.ToBase64String(i);
			}catch{};
			return	j;
		}
		[ComVisible(false)]
		public Hashtable ReadSettings
		(string e)
		{
			bool	h=Validate();
			// e is the separator; the text parsed is always DefaultSettingsText.
			return	ParseSettings
			(DefaultSettingsText,e);
		}
		public static Hashtable ParseSettings
		(string text,string separator)
		{
			try{
				Hashtable	settings=new Hashtable();
				if(Validator.IsNullOrEmpty(text))
				{
					return	settings;
				}
				// Each piece is split at its first '=', so with separator ";" the text "a=1;b=x=y"
				// gives a → "1" and b → "x=y". Pieces without '=' are skipped, and a repeated name
				// keeps its last value.
				string[]	pairs	=Validator.SplitText(text,new string[1]{separator});
				foreach(string	pair in	pairs)
				{
					int	equalsIndex=pair.IndexOf('=');
					if(equalsIndex < 0)
						continue;
					string	name=pair.Substring(0,equalsIndex);
					string	value=pair.Substring(equalsIndex+1);
					settings[name]=value;
				}
				return	settings;
			}catch{}
			return	null;
		}
		public void Commit()
		{
			bool	e=Validate();
			// The store is applied only when Access shares bits with Combination1; otherwise
			// Commit does nothing.
			if((Access & WriteOptions.Combination1)!=
				0)
				GetStore(
				).Apply(	);
		}
		public bool CanCommit()
		{
			// Returns false when Access lacks those bits, without asking the store.
			bool	e=Validate();
			if((Access & WriteOptions.Combination1)!=
				0)
				return	GetStore().CanApply();
			return	false;
		}
	}
}
