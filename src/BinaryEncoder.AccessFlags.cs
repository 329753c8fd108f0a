/*
 * Reads and writes single bits of the Access flags, with one getter and setter per bit.
 * SetIsTemporary is the only one here with a setter alone. Setters throw through ExceptionFactory
 * when Initialized is false, and getters call CheckState before testing their bit. TryLoad
 * validates KeyPath, Passphrase and Entropy before handing off to DataProtector.Load, and Dispose
 * runs cleanup unless CurrentPhase is Features.General.
 */
using System.Runtime.CompilerServices;

namespace Interop
{
	internal sealed partial class BinaryEncoder
	{
		/// <summary>
		/// Sets or clears Bit1 in Access and leaves every other bit as it was.
		/// </summary>
		[SpecialName]
		public void SetIsTemporary(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit1;
			}
			else
			{
				// Clearing ANDs with the complement mask, so an Access holding Bit1|Bit2 keeps
				// only Bit2.
				Access &= ~WriteOptions.Bit1;
			}
		}

		[SpecialName]
		public bool GetCanRead()
		{
			// The result of CheckState is discarded; only the call's effects matter before Access
			// is read.
			bool e = CheckState();
			return (Access & WriteOptions.Bit2) != 0;
		}

		[SpecialName]
		public void SetCanRead(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit2;
			}
			else
			{
				Access &= ~WriteOptions.Bit2;
			}
		}

		[SpecialName]
		public bool GetCanWrite()
		{
			bool e = CheckState();
			return (Access & WriteOptions.Bit12) != 0;
		}

		[SpecialName]
		public void SetCanWrite(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit12;
			}
			else
			{
				Access &= ~WriteOptions.Bit12;
			}
		}

		[SpecialName]
		public bool GetCanSeek()
		{
			bool e = CheckState();
			return (Access & WriteOptions.Bit17) != 0;
		}

		[SpecialName]
		public void SetCanSeek(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit17;
			}
			else
			{
				Access &= ~WriteOptions.Bit17;
			}
		}

		[SpecialName]
		public bool GetCanExecute()
		{
			bool e = CheckState();
			return (Access & WriteOptions.Bit18) != 0;
		}

		[SpecialName]
		public void SetCanExecute(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit18;
			}
			else
			{
				Access &= ~WriteOptions.Bit18;
			}
		}

		[SpecialName]
		public bool GetIsSystem()
		{
			bool e = CheckState();
			return (Access & WriteOptions.Bit21) != 0;
		}

		[SpecialName]
		public void SetIsSystem(bool e)
		{
			if (!Initialized)
			{
				throw ExceptionFactory.Create(StringResources.GetString(39254));
			}
			if (e)
			{
				Access |= WriteOptions.Bit21;
			}
			else
			{
				Access &= ~WriteOptions.Bit21;
			}
		}

		/// <summary>
		/// KeyPath is checked first, so it is the error reported even when Passphrase or Entropy
		/// are also empty. The return value is whatever DataProtector.Load returns.
		/// </summary>
		internal bool TryLoad()
		{
			if (Validator.IsNullOrEmpty(KeyPath))
			{
				throw SharedInstance33.Create(StringResources.GetString(39339));
			}
			if (Validator.IsNullOrEmpty(Passphrase) || Validator.IsNullOrEmpty(Entropy))
			{
				throw SharedInstance33.Create(StringResources.GetString(39635));
			}
			return DataProtector.Load(this, Entropy);
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Cleanup runs only on the disposing path when the phase is not General. An exception from
		/// any step is swallowed and skips the steps after it.
		/// </summary>
		protected void Dispose(bool disposing)
		{
			try
			{
				if (disposing && CurrentPhase != Features.General)
				{
					ReleaseHandles(true);
					CloseStreams();
					ClearCache();
					StopWorker();
					StopWorker(true);
					FreeResources();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Calls CheckState, then returns whatever Bits yields.
		/// </summary>
		[SpecialName]
		internal byte[] GetPayload()
		{
			bool e = CheckState();
			return Bits;
		}
	}
}
