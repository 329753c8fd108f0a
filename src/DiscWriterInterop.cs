using IMAPI2.Interop;
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Interop
{
	internal enum SettingFlags : int
	{
		None = 0,
		Disabled = None,
		Bit0 = 1,
		Bit1 = 2,
		Bit2 = 4,
		Bit3 = 8,
		Bit4 = 0x10,
		Bit5 = 0x20,
		Bit6 = 0x40,
		Bit7 = 0x80,
		Bit8 = 0x100,
		Bit9 = 0x200,
		Bit10 = 0x400,
		Bit11 = 0x800,
		Bit12 = 0x1000,
		Bit13 = 0x2000,
		Bit14 = 0x4000,
		Bit15 = 0x8000,
		Bit16 = 0x10000,
		Bit17 = 0x20000,
		Bit18 = 0x40000,
		Bit19 = 0x80000,
		Bit20 = 0x100000,
		Bit21 = 0x200000,
		Bit22 = 0x400000,
		Bit23 = 0x800000,
		Bit24 = 0x1000000,
		Bit25 = 0x2000000,
		Bit26 = 0x4000000,
		Bit27 = 0x8000000,
		Bit28 = 0x10000000,
		Bit29 = 0x20000000,
		Bit30 = 0x40000000
	}

	public enum ProcessState : int
	{
		Idle = 0,
		Reading = 1,
		Writing = 2,
		Verifying = 3
	}

	public enum SpeedLevel : int
	{
		Off = 0,
		Low = 1,
		Medium = 2,
		High = 3
	}

	[UnmanagedFunctionPointer(CallingConvention.StdCall)]
	public delegate void WriteProgressHandler([In][MarshalAs(UnmanagedType.IDispatch)] object sender, string currentFile, int copiedSectors, int totalSectors);

	[Guid("27354132-7F64-5B0F-8F00-5D77AFBE261E")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDiscWriter
	{
		void SendCommand([In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 1)] byte[] command, [In] uint commandSize, [MarshalAs(UnmanagedType.LPArray, SizeConst = 18)] [In] byte[] senseBuffer, [In] uint timeout);

		void SendCommandWithResponse([In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 1)] byte[] command, [In] uint commandSize, [MarshalAs(UnmanagedType.LPArray, SizeConst = 18)] [In] byte[] senseBuffer, [In] uint timeout, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] data, [In] uint dataSize);

		void SendCommandWithStatus([In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 1)] byte[] command, [In] uint commandSize, [MarshalAs(UnmanagedType.LPArray, SizeConst = 18)] [In] byte[] senseBuffer, [In] uint timeout, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] byte[] data, [In] uint dataSize, [Out] out uint bytesReturned);

		void AllocateBuffer([In] uint format, [In] uint address, [In] uint layer, [In] uint id, [Out] out nint data, [Out] out uint size);

		void WriteBuffer([In] uint format, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] data, [In] uint size);

		void GetSectorInfo([Out] out nint data, ref uint size);

		void GetTrackInfo([Out] out nint data, ref uint size);

		void GetSessionInfo([Out] out nint data, ref uint size);

		void SetWriteParameters([In] uint address, [In] LevelKind level, [Out] out nint data, ref uint size);

		void SetRecordingMode([In] StatusCode4 mode, [In] sbyte currentOnly, [Out] out nint data, ref uint size);

		void SetMediaType([In] NumberedChoice choice, [In] ProcessState state, [Out] out nint data, ref uint size);

		void WriteDataBlock([In] ProcessState state, [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 2)] byte[] data, [In] uint size);

		void ReadSectorData([In] sbyte currentOnly, [Out] out nint data, ref uint size);

		void ReadDiscInfo([In] sbyte currentOnly, [Out] out nint data, [Out] out uint count);

		void ReadFormatCapacities([In] ProcessState state, [Out] out nint data, [Out] out uint count);

		[return: MarshalAs(UnmanagedType.U4)]
		uint GetStatus();

		[return: MarshalAs(UnmanagedType.U4)]
		uint GetErrorCode();

		[return: MarshalAs(UnmanagedType.U4)]
		uint GetFlags();
	}

	[Flags]
	internal enum WriteOptions : uint
	{
		None = 0u,
		Bit0 = 1u,
		Bit1 = 2u,
		Bit2 = 4u,
		Bit1And2 = 6u,
		Bit3 = 8u,
		Bit4 = 0x10u,
		Bit5 = 0x20u,
		Bit6 = 0x40u,
		Bit7 = 0x80u,
		Bit8 = 0x100u,
		Bit9 = 0x200u,
		Bit10 = 0x400u,
		Bit11 = 0x800u,
		Bit12 = 0x1000u,
		Bit13 = 0x2000u,
		Bit14 = 0x4000u,
		Bit15 = 0x8000u,
		Bit16 = 0x10000u,
		Bit17 = 0x20000u,
		Bit18 = 0x40000u,
		Bit19 = 0x80000u,
		Bit20 = 0x100000u,
		Bit21 = 0x200000u,
		Bit22 = 0x400000u,
		Bit23 = 0x800000u,
		Bit24 = 0x1000000u,
		Bit25 = 0x2000000u,
		Bit26 = 0x4000000u,
		Bit27 = 0x8000000u,
		Bit28 = 0x10000000u,
		Bit29 = 0x20000000u,
		Bit30 = 0x40000000u,
		Bit31 = 0x80000000u,
		Combination1 = 0x8E00u,
		Combination2 = 302182720u,
		Combination3 = 641728512u,
		Combination4 = 33685760u
	}

	internal interface IFileItem
	{
		[SpecialName]
		string GetName();

		[SpecialName]
		string GetPath();

		[SpecialName]
		long GetSize();

		[SpecialName]
		Image GetIcon();

		bool IsIncluded(IFsiDirectoryItem directory, Status status);
	}
}
