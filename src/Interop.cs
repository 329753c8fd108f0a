/*
 * Declares permission-style flags, state and priority enums, and two structs with sequential
 * layout packed at 8 bytes for native marshaling; in NativeWindowInfo, field order and packing fix
 * each member's offset.
 */
using System;
using System.Runtime.InteropServices;

namespace Interop
{
	[System.Flags]
	internal enum Features
	{
		None = 0,
		Read = 1,
		Write = 2,
		Execute = 4,
		Delete = 8,
		Create = 16,
		Admin = 32,
		Guest = 64,
		Audit = 128,
		Sync = 256,
		Backup = 512,
		Restore = 1024,
		Export = 2048,
		Import = 4096,
		Compress = 8192,
		Encrypt = 16384,
		Verify = 32768,
		Share = 65536,
		Lock = 131072,
		Unlock = 262144,
		Archive = 524288,
		Index = 1048576,
		Search = 2097152,
		Notify = 4194304,
		Publish = 8388608,
		Subscribe = 16777216,
		Log = 33554432,
		/// <summary>
		/// All is the full 26-bit union, Read through Log.
		/// </summary>
		All = 67108863,
		/// <summary>
		/// Default is 26496 = Audit 128 + Sync 256 + Backup 512 + Restore 1024 + Compress 8192 +
		/// Encrypt 16384.
		/// </summary>
		Default = 26496,
		/// <summary>
		/// General is bit 26, just above the bits in All, so All does not include it.
		/// </summary>
		General = 67108864
	}

	public enum ToggleState
	{
		Disabled,
		Enabled
	}

	public enum Priority
	{
		Low = 1,
		/// <summary>
		/// Low starts at 1, so Normal is 2 through Critical 4; default(Priority) is 0 and names no
		/// member.
		/// </summary>
		Normal,
		High,
		Critical
	}

	public enum Status
	{
		Unknown,
		Pending,
		Completed
	}

	public enum Access
	{
		ReadOnly = 1,
		WriteOnly = 2,
		Hidden = 4,
		System = 8,
		Archived = 16,
		Temporary = 16384
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct NativeWindowInfo
	{
		/// <summary>
		/// Marshaled as a pointer to a null-terminated UTF-16 string.
		/// </summary>
		[MarshalAs(UnmanagedType.LPWStr)]
		public string Name;

		public uint Flags;

		public Handle Token;

		public UInt32Pair FirstHandle;

		public UInt32Pair SecondHandle;

		public UInt32Pair ThirdHandle;

		public uint Width;

		public uint Height;

		public Guid Identifier;

		public uint Version;

		public uint Reserved;
	}

	[StructLayout(LayoutKind.Sequential, Pack = 8)]
	public struct Handle
	{
		public ulong Value;
	}
}
