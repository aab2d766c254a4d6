using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// What crocomire takes from a spider-forced rising, in SM's <c>9D3B1</c>.
	/// </summary>
	/// <remarks>
	/// A spider contact sends crocomire down at 2 px per rising, whatever its
	/// X speed and whatever its held jump request said to do, and takes between
	/// one and four of its lift frames. The frames are gained, saturating; the
	/// X speed is gained and lost on the same four — by magnitude, not by wall —
	/// but only once a touch has once built some speed; and both are clamped where
	/// a full 5 px is needed: the 8x8 speed to at most 4 px, the lift above the 5th frame
	/// to at most what that bottom holds.
	/// </remarks>
	internal static partial class CrocomireSpeedGain
	{
		/// <summary>
		/// The X speed after one spider-forced rising with it at this speed: grown
		/// by the acceleration, its whole pixels at most the fastest's (9D3CF).
		/// </summary>
		internal static SignedEightEight Gained(SignedEightEight speed, SignedSixteenSixteen acceleration, SignedEightEight fastest) =>
			(speed + WholeTwoFiftySixths(acceleration)).WithWholePixelsAtMost(fastest.WholePixels);

		/// <summary>
		/// The X speed after losing the acceleration from it once (9D3CE, 9D3D5).
		/// </summary>
		internal static SignedEightEight Lost(SignedEightEight speed, SignedSixteenSixteen acceleration) =>
			speed - WholeTwoFiftySixths(acceleration);

		/// <summary>
		/// The acceleration in pixels, those of its 256ths it holds, with sign.
		/// </summary>
		/// <remarks>
		/// The acceleration is a 16.16 fraction, but for any value coming up against a
		/// 4 px — 1024 cap — which is every acceleration the game has, its bytes 2-3
		/// are 0 and its size is in byte 1, so its size is a 256ths count: the upper
		/// byte of the fraction scaled to a 256ths unit. Gained and lost are held to
		/// the acceleration's size at least it, and the cap dwarfs it, so here the
		/// acceleration's size is the same exact 256ths count.
		/// </remarks>
		private static SignedEightEight WholeTwoFiftySixths(SignedSixteenSixteen acceleration) =>
			SignedEightEight.FromTwoHundredFiftySixthsOfPixel(acceleration.InTwoFiftySixths);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CrocomireSpeedGain)))
			{
				return;
			}

			// Only the name is recorded, because Gained and Lost depend on nothing but their
			// arguments. A saved state therefore needs nothing from this class.
			__registry.Name(typeof(CrocomireSpeedGain), new StateGraphName("SuperMetroid.Core.Compatibility.CrocomireSpeedGain", []));
		}
	}
}
