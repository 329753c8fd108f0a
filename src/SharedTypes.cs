/*
 * Declares shared interop types that hold no state and need no call order. There are int-backed
 * enums with fixed numeric values, a stdcall callback delegate whose two arguments cross the
 * native boundary as IDispatch objects, and an internal event-handler delegate.
 */
namespace Interop
{
	/// <summary>
	/// The listed values have gaps, so casting an unlisted integer gives an unnamed value, not an
	/// error. Enum.IsDefined tells the two apart.
	/// </summary>
	public enum StatusCode4 : int
	{
		Code0 = 0,
		Code1 = 1,
		Code2 = 2,
		Code3 = 3,
		Code4 = 4,
		Code16 = 0x10,
		Code29 = 0x1d,
		Code30 = 30,
		Code31 = 0x1f,
		Code32 = 0x20,
		Code33 = 0x21,
		Code34 = 0x22,
		Code35 = 0x23,
		Code36 = 0x24,
		Code37 = 0x25,
		Code38 = 0x26,
		Code39 = 0x27,
		Code40 = 40,
		Code41 = 0x29,
		Code42 = 0x2a,
		Code43 = 0x2b,
		Code44 = 0x2c,
		Code45 = 0x2d,
		Code46 = 0x2e,
		Code47 = 0x2f,
		Code48 = 0x30,
		Code49 = 0x31,
		Code50 = 50,
		Code51 = 0x33,
		Code55 = 0x37,
		Code56 = 0x38,
		Code59 = 0x3b,
		Code64 = 0x40,
		Code65 = 0x41,
		Code80 = 80,
		Code81 = 0x51,
		Code256 = 0x100,
		Code257 = 0x101,
		Code258 = 0x102,
		Code259 = 0x103,
		Code260 = 260,
		Code261 = 0x105,
		Code262 = 0x106,
		Code263 = 0x107,
		Code264 = 0x108,
		Code265 = 0x109,
		Code266 = 0x10a,
		Code267 = 0x10b,
		Code268 = 0x10c,
		Code269 = 0x10d,
		Code272 = 0x110
	}

	public enum OptionKind : int
	{
		[System.Runtime.InteropServices.TypeLibVar(0x40)]
		Option0 = 0,
		Option1 = 1,
		Option2 = 2,
		Option3 = 3
	}

	/// <summary>
	/// This is marshaled to native code as a stdcall function pointer. The delegate instance must
	/// stay referenced while native code may still call it, or the garbage collector can reclaim
	/// it.
	/// </summary>
	[System.Runtime.InteropServices.UnmanagedFunctionPointer(System.Runtime.InteropServices.CallingConvention.StdCall)]
	public delegate void ProgressCallback3([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object sender, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.IDispatch)] object progress);

	internal delegate void ItemEventHandler(object sender, StatusEventArgs e);

	internal enum FlagKind2 : int
	{
		/// <summary>
		/// Because it is zero, this is also the default value of any uninitialized FlagKind2 field.
		/// </summary>
		Flag0 = 0
	}

	public enum LevelKind : int
	{
		Level0 = 0,
		Level1 = 1,
		Level2 = 2
	}
}
