namespace SuperMetroid.Core.Compatibility;

using SuperMetroid.Core.Spatial;

/// <summary>
/// Signed sixteen bit parts read as magnitudes: the high bit of a <c>16</c>-bit part is the direction, values as lengths plus or minus <c>65536</c> (the return DEC of the speed shifters, see <c>bendableBrinstarPart5Accounting.md</c>).
/// </summary>
/// <remarks>Two helpers, the game's own conditions: <see cref="HasPassedZero"/> the <c>CPX #$8000</c> high bit test (<c>89F2</c>, <c>D56D</c>); <see cref="IsAtLeast"/> the <c>SBC</c>/<c>BVS</c>/<c>EOR #$8000</c>/<c>BPL</c> signed comparison (<c>8F9D</c>, <c>89A5</c>, <c>D568</c>, <c>D585</c>, <c>D588</c>), with the difference's overflow counted as the sign (<c>unverified tools</c>: where the software leaves it open the define holds), taking the thresholds past the sixteen bits the same way.</remarks>
internal static partial class SamusSpeedMagnitude
{
	/// <summary>
	/// One sixteen-bit part spans 65536 values, and 32768 is the first value with the high bit set.
	/// </summary>
	private const int PartRange = 65536;
	private const int HalfRange = 32768;

	/// <summary>Whether the part's magnitude has reached the top half (<c>>= 32768</c>, high bit set): the rightward run's own case (<c>23:e bill < 0x8000</c>: jump distribution).</summary>
	internal static bool HasPassedZero(int part) {
		// Parts outside 0 to 65535 are rejected. Example: 32767 gives false and 32768 gives true.
		return Ensure.BetweenInclusive(0, PartRange - 1, part, nameof(part)) >= HalfRange;
	}
	/// <summary>Whether the part's magnitude is no less than the threshold's (<c>BPL</c> after <c>EOR #$8000</c> and <c>BVS</c>: the max fall speed checks, the wave ray's step cutoff <c>$09B4,Y#0xA</c>, <c>unverified 06</c>).</summary>
	internal static bool IsAtLeast(int part, int threshold) {
		// Both inputs are range-checked, so the difference lies between -65535 and 65535.
		return ReadsNonNegative(Ensure.BetweenInclusive(0, PartRange - 1, part, nameof(part))
			- Ensure.BetweenInclusive(0, PartRange - 1, threshold, nameof(threshold)));
	}
	/// <summary>Whether the speed's whole part has reached the block's own (D3B9-kind status comparisons with the whole pixels, see <c>localGeometryObstacleJudgment.md</c>).</summary>
	internal static bool WholePixelsReach(UnsignedSixteenSixteen speed, UnsignedSixteenSixteen limit) {
		return IsAtLeast(speed.Whole, limit.Whole);
	}
	/// <summary>Whether an impact's fall covers the hard-landing line (<c>E584</c>), counted in whole pixels with a nonzero check (the flag is the result of the sticky species' last landing and resets with speed, <c>unverified tools</c>); false before the state for the first landing of a restart state.</summary>
	internal static bool IsHardLanding(UnsignedSixteenSixteen impactSpeed, UnsignedSixteenSixteen hardLanding) {
		// A zero whole part is never a hard landing, even where the line's whole part is 0 and
		// IsAtLeast alone would say yes.
		return impactSpeed.Whole != 0 && IsAtLeast(impactSpeed.Whole, hardLanding.Whole);
	}
	/// <summary>Whether the part's magnitude is above the threshold's (<c>BPL</c> after <c>EOR</c> and <c>BVS</c> behind <c>CMP</c>/<c>BNE</c>: the top speed cases <c>8F2B/8F34</c>, <c>22:e bill/22:e bill+1</c>, and the walljump reorientation <c>D56D</c>'s <c>22:e bill+1</c>).</summary>
	internal static bool Exceeds(int part, int threshold) {
		// Equal parts count as at least, but not as exceeding.
		return part != threshold && IsAtLeast(part, threshold);
	}
	/// <summary>Whether the speed's whole two parts are past the cap (<c>8F0A</c> <c>CMP $0B42</c>/<c>BNE</c> <c>CMP $0B44</c>/<c>BPL</c>: an equal tenths part leaves the whole parts decision: <c>unverified 06</c>).</summary>
	internal static bool ReadsPastLimit(UnsignedSixteenSixteen speed, UnsignedSixteenSixteen limit) {
		// The whole parts decide unless they are equal; only then are the fractions compared.
		return Exceeds(speed.Whole, limit.Whole) || (speed.Whole == limit.Whole && Exceeds(speed.Fraction, limit.Fraction));
	}
	/// <summary>Whether the speed has reached the cap with both parts (<c>8F39</c> <c>CMP $0B42</c>/<c>BMI</c> <c>CMP $0B44</c>/<c>BMI</c>).</summary>
	internal static bool ReadsAtCap(UnsignedSixteenSixteen speed, UnsignedSixteenSixteen cap) {
		// Each part is compared on its own. Example: whole 3 against a cap of 2, but fraction 0
		// against 16384: the fraction's difference of -16384 reads negative, so the answer is
		// false.
		return IsAtLeast(speed.Whole, cap.Whole) && IsAtLeast(speed.Fraction, cap.Fraction);
	}
	private static bool ReadsNonNegative(int difference) {
		// True when the difference, taken modulo 65536, has its high bit clear. Examples: 5
		// against 3 gives 2, true; 3 against 5 gives -2, false; 40000 against 1000 gives 39000,
		// false; 1000 against 40000 gives -39000, true.
		return difference >= 0 ? difference < HalfRange : difference < -HalfRange;
	}

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if(!__registry.Begin(typeof(SamusSpeedMagnitude))) return;
        __registry.Name(typeof(SamusSpeedMagnitude), new StateGraphName("SuperMetroid.Core.Compatibility.SamusSpeedMagnitude"));
    }
}
