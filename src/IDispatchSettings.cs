/*
 * Declares a read-only COM dual interface, so clients can call each getter through IDispatch by
 * its DispId or directly through the vtable.
 */
using System;


using System.Runtime.InteropServices;

namespace Interop
{
	/// <summary>
	/// This Guid identifies the interface to COM, and the vtable follows member order, so changing
	/// either breaks existing callers.
	/// </summary>
	[Guid("2735413D-7F64-5B0F-8F00-5D77AFBE261E")]
	[TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible | TypeLibTypeFlags.FDispatchable)]
	public interface IDispatchSettings
	{
		/// <summary>
		/// Late-bound clients find members by these DispId numbers, so renumbering one breaks them.
		/// </summary>
		[DispId(256)]
		int DispatchItem256
		{
			get;
		}

		[DispId(257)]
		int DispatchItem257
		{
			get;
		}

		[DispId(258)]
		int DispatchItem258
		{
			get;
		}

		[DispId(259)]
		int DispatchItem259
		{
			get;
		}

		[DispId(262)]
		int DispatchItem262
		{
			get;
		}

		[DispId(263)]
		int DispatchItem263
		{
			get;
		}

		[DispId(264)]
		int DispatchItem264
		{
			get;
		}

		[DispId(768)]
		int DispatchItem768
		{
			get;
		}

		[DispId(769)]
		int DispatchItem769
		{
			get;
		}

		[DispId(770)]
		int DispatchItem770
		{
			get;
		}

		[DispId(771)]
		WriteAction CurrentAction
		{
			get;
		}
	}
}
