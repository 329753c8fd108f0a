/*
 * Keeps several short-valued limits on BinaryEncoder, each paired with a flag bit in the shared
 * Access field. Setting a limit to 32767 clears its bit, any other value sets it, and the
 * Is...Flagged methods read those bits back. Counts live in the object returned by GetCounters and
 * are reached only while Access shares a bit with Combination1. The Remaining methods subtract a
 * gated count from a limit and clamp at zero. Limit setters need Initialized to be true, while the
 * other accessors call Validate first.
 */
namespace Interop {
	sealed internal partial class BinaryEncoder {
	[System.Runtime.CompilerServices.SpecialName]
	public void set_PrimaryLimit( short value ) {
		// When Initialized is false this throws through ExceptionFactory before any assignment, so
		// PrimaryValue and Access keep their previous values.
		if ( !Initialized ) throw ExceptionFactory.Create(StringResources.GetString((39254)));
		PrimaryValue = value;
		// A short cannot exceed 32767, so this test matches only the maximum value, which this
		// setter treats as the value that turns the primary flag off.
		if ( PrimaryValue >= 32767 ) {
			// The mask lists every bit from Bit0 to Bit31 except Bit15, so the AND clears only
			// Bit15 and leaves the other limits' flags as they were. Example: setting 100 and then
			// 32767 turns IsPrimaryFlagged from true to false.
			Access &= WriteOptions.Bit0 | WriteOptions.Bit1 | WriteOptions.Bit2 | WriteOptions.Bit3 | WriteOptions.Bit4 | WriteOptions.Bit5 | WriteOptions.Bit6 | WriteOptions.Bit7 | WriteOptions.Bit8 | WriteOptions.Bit9 | WriteOptions.Bit10 | WriteOptions.Bit11 | WriteOptions.Bit12 | WriteOptions.Bit13 | WriteOptions.Bit14 | WriteOptions.Bit16 | WriteOptions.Bit17 | WriteOptions.Bit18 | WriteOptions.Bit19 | WriteOptions.Bit20 | WriteOptions.Bit21 | WriteOptions.Bit22 | WriteOptions.Bit23 | WriteOptions.Bit24 | WriteOptions.Bit25 | WriteOptions.Bit26 | WriteOptions.Bit27 | WriteOptions.Bit28 | WriteOptions.Bit29 | WriteOptions.Bit30 | WriteOptions.Bit31;
			return;
		}
		// Any value below 32767, including zero and negatives, marks the primary limit as set.
		Access |= WriteOptions.Bit15;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_PrimaryCount() {
		bool isValid = Validate();
		// When Access has no bit in common with Combination1, the counters object is never touched
		// and the count reads as 0. Otherwise the counter's value is narrowed to short by the
		// cast.
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) return (short)GetCounters().GetPrimaryCount();
		return 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_PrimaryCount( short value ) {
		bool isValid = Validate();
		// With no Combination1 bit set, the write is dropped without error, so a later
		// get_PrimaryCount still returns 0.
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) GetCounters().SetPrimaryCount(value);
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_PrimaryRemaining() {
		// Example: a limit of 10 and a count of 3 give 7. A limit of 10 and a count of 12 give -2,
		// which the next line raises to 0. With the count gated off, the result is the limit
		// itself.
		short remaining = (short)(get_Limit() - get_PrimaryCount());
		// The clamp keeps the result non-negative, so a count past its limit reads as nothing left
		// rather than a negative remainder.
		if ( remaining < 0 ) remaining = 0;
		return remaining;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsPrimaryFlagged() {
		bool isValid = Validate();
		// Within this file Bit15 is written only by set_PrimaryLimit.
		return ( Access & WriteOptions.Bit15 ) != 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_SecondaryLimit() {
		bool isValid = Validate();
		return SecondaryValue;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_SecondaryLimit( short value ) {
		if ( !Initialized ) throw ExceptionFactory.Create(StringResources.GetString((39254)));
		SecondaryValue = value;
		// This test uses equality where the primary setter uses >=. For a short, both forms match
		// only 32767.
		if ( SecondaryValue == 32767 ) {
			// The mask omits only Bit8, so just the secondary flag is cleared.
			Access &= WriteOptions.Bit0 | WriteOptions.Bit1 | WriteOptions.Bit2 | WriteOptions.Bit3 | WriteOptions.Bit4 | WriteOptions.Bit5 | WriteOptions.Bit6 | WriteOptions.Bit7 | WriteOptions.Bit9 | WriteOptions.Bit10 | WriteOptions.Bit11 | WriteOptions.Bit12 | WriteOptions.Bit13 | WriteOptions.Bit14 | WriteOptions.Bit15 | WriteOptions.Bit16 | WriteOptions.Bit17 | WriteOptions.Bit18 | WriteOptions.Bit19 | WriteOptions.Bit20 | WriteOptions.Bit21 | WriteOptions.Bit22 | WriteOptions.Bit23 | WriteOptions.Bit24 | WriteOptions.Bit25 | WriteOptions.Bit26 | WriteOptions.Bit27 | WriteOptions.Bit28 | WriteOptions.Bit29 | WriteOptions.Bit30 | WriteOptions.Bit31;
			return;
		}
		// Bit8 is the bit IsSecondaryFlagged reads.
		Access |= WriteOptions.Bit8;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsSecondaryFlagged() {
		bool isValid = Validate();
		return ( Access & WriteOptions.Bit8 ) != 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_TertiaryLimit() {
		bool isValid = Validate();
		return TertiaryValue;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_TertiaryLimit( short value ) {
		if ( !Initialized ) throw ExceptionFactory.Create(StringResources.GetString((39254)));
		TertiaryValue = value;
		if ( TertiaryValue == 32767 ) {
			// The mask omits only Bit9, clearing just the tertiary flag that IsTertiaryFlagged
			// reads.
			Access &= WriteOptions.Bit0 | WriteOptions.Bit1 | WriteOptions.Bit2 | WriteOptions.Bit3 | WriteOptions.Bit4 | WriteOptions.Bit5 | WriteOptions.Bit6 | WriteOptions.Bit7 | WriteOptions.Bit8 | WriteOptions.Bit10 | WriteOptions.Bit11 | WriteOptions.Bit12 | WriteOptions.Bit13 | WriteOptions.Bit14 | WriteOptions.Bit15 | WriteOptions.Bit16 | WriteOptions.Bit17 | WriteOptions.Bit18 | WriteOptions.Bit19 | WriteOptions.Bit20 | WriteOptions.Bit21 | WriteOptions.Bit22 | WriteOptions.Bit23 | WriteOptions.Bit24 | WriteOptions.Bit25 | WriteOptions.Bit26 | WriteOptions.Bit27 | WriteOptions.Bit28 | WriteOptions.Bit29 | WriteOptions.Bit30 | WriteOptions.Bit31;
			return;
		}
		Access |= WriteOptions.Bit9;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_TertiaryCount() {
		bool isValid = Validate();
		// This uses the same Combination1 gate as the primary count and returns 0 when the gate is
		// closed.
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) return (short)GetCounters().GetTertiaryCount();
		return 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_TertiaryCount( short value ) {
		bool isValid = Validate();
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) GetCounters().SetTertiaryCount(value);
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_TertiaryRemaining() {
		// Example: a limit of 5 and a count of 5 give 0. A count of 8 gives -3, which is clamped
		// to 0.
		short remaining = (short)(get_TertiaryLimit() - get_TertiaryCount());
		if ( remaining < 0 ) remaining = 0;
		return remaining;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsTertiaryFlagged() {
		bool isValid = Validate();
		return ( Access & WriteOptions.Bit9 ) != 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuaternaryLimit() {
		bool isValid = Validate();
		return QuaternaryValue;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_QuaternaryLimit( short value ) {
		if ( !Initialized ) throw ExceptionFactory.Create(StringResources.GetString((39254)));
		QuaternaryValue = value;
		if ( QuaternaryValue == 32767 ) {
			// The mask omits only Bit10, so only the quaternary flag is cleared.
			Access &= WriteOptions.Bit0 | WriteOptions.Bit1 | WriteOptions.Bit2 | WriteOptions.Bit3 | WriteOptions.Bit4 | WriteOptions.Bit5 | WriteOptions.Bit6 | WriteOptions.Bit7 | WriteOptions.Bit8 | WriteOptions.Bit9 | WriteOptions.Bit11 | WriteOptions.Bit12 | WriteOptions.Bit13 | WriteOptions.Bit14 | WriteOptions.Bit15 | WriteOptions.Bit16 | WriteOptions.Bit17 | WriteOptions.Bit18 | WriteOptions.Bit19 | WriteOptions.Bit20 | WriteOptions.Bit21 | WriteOptions.Bit22 | WriteOptions.Bit23 | WriteOptions.Bit24 | WriteOptions.Bit25 | WriteOptions.Bit26 | WriteOptions.Bit27 | WriteOptions.Bit28 | WriteOptions.Bit29 | WriteOptions.Bit30 | WriteOptions.Bit31;
			return;
		}
		Access |= WriteOptions.Bit10;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuaternaryCount() {
		bool isValid = Validate();
		// Like the other count getters, this falls back to 0 when Access shares no bit with
		// Combination1.
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) return (short)GetCounters().GetQuaternaryCount();
		return 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_QuaternaryCount( short value ) {
		bool isValid = Validate();
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) GetCounters().SetQuaternaryCount(value);
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuaternaryRemaining() {
		// This computes the limit minus the gated count, then clamps the result at zero like the
		// other Remaining methods.
		short remaining = (short)(get_QuaternaryLimit() - get_QuaternaryCount());
		if ( remaining < 0 ) remaining = 0;
		return remaining;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsQuaternaryFlagged() {
		bool isValid = Validate();
		return ( Access & WriteOptions.Bit10 ) != 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuinaryLimit() {
		bool isValid = Validate();
		return QuinaryValue;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_QuinaryLimit( short value ) {
		if ( !Initialized ) throw ExceptionFactory.Create(StringResources.GetString((39254)));
		QuinaryValue = value;
		if ( QuinaryValue == 32767 ) {
			// The mask omits only Bit11, clearing just the quinary flag that IsQuinaryFlagged
			// reads.
			Access &= WriteOptions.Bit0 | WriteOptions.Bit1 | WriteOptions.Bit2 | WriteOptions.Bit3 | WriteOptions.Bit4 | WriteOptions.Bit5 | WriteOptions.Bit6 | WriteOptions.Bit7 | WriteOptions.Bit8 | WriteOptions.Bit9 | WriteOptions.Bit10 | WriteOptions.Bit12 | WriteOptions.Bit13 | WriteOptions.Bit14 | WriteOptions.Bit15 | WriteOptions.Bit16 | WriteOptions.Bit17 | WriteOptions.Bit18 | WriteOptions.Bit19 | WriteOptions.Bit20 | WriteOptions.Bit21 | WriteOptions.Bit22 | WriteOptions.Bit23 | WriteOptions.Bit24 | WriteOptions.Bit25 | WriteOptions.Bit26 | WriteOptions.Bit27 | WriteOptions.Bit28 | WriteOptions.Bit29 | WriteOptions.Bit30 | WriteOptions.Bit31;
			return;
		}
		Access |= WriteOptions.Bit11;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuinaryCount() {
		bool isValid = Validate();
		// This reads the quinary counter only while a Combination1 bit is set in Access.
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) return (short)GetCounters().GetQuinaryCount();
		return 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public void set_QuinaryCount( short value ) {
		bool isValid = Validate();
		if ( ( Access & WriteOptions.Combination1 ) != 0 ) GetCounters().SetQuinaryCount(value);
	}
	[System.Runtime.CompilerServices.SpecialName]
	public short get_QuinaryRemaining() {
		// Example: a limit of 20 and a count of 4 give 16.
		short remaining = (short)(get_QuinaryLimit() - get_QuinaryCount());
		if ( remaining < 0 ) remaining = 0;
		return remaining;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsQuinaryFlagged() {
		bool isValid = Validate();
		return ( Access & WriteOptions.Bit11 ) != 0;
	}
	[System.Runtime.CompilerServices.SpecialName]
	public bool IsSixthFlagged() {
		bool isValid = Validate();
		// Unlike the other flag checks, Bit1 is not changed by any method in this file, so this
		// reports whatever Access already holds.
		return ( Access & WriteOptions.Bit1 ) != 0;
	}
	}
}
