using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// Crocomire's only random decisions: the <c>Ch. 16b</c> form, drawn during draining.
	/// </summary>
	/// <remarks>
	/// <c>9BADF</c> asks one bit to pick the left or right variant of an acid spike at
	/// its bottom end, and <c>9BBF1</c> one to pick whether the dust under a rising
	/// spike is mirrored. Both then keep the creation they picked.
	/// </remarks>
	internal static partial class CrocomireRandomRolls
	{
		/// <summary>
		/// These are the thresholds handed to BossRandomRolls.InHalfFrom. Each decision splits the
		/// same sample at its own value, so changing one threshold moves only that decision.
		/// </summary>
		private const int SpikeWallDustLeftFrom = 0x0800;
		private const int FootDustMirroredFrom = 0x1000;

		/// <summary>
		/// Whether the acid dust rising off an acid spike's bottom end is on its left.
		/// </summary>
		/// <remarks>
		/// It is the right variant — the spike standing on a right wall — when its X
		/// position is &lt; 0x800 (9A56B).
		/// </remarks>
		internal static bool SpikeWallDustOnLeft(int sample) =>
			BossRandomRolls.InHalfFrom(sample, SpikeWallDustLeftFrom);

		/// <summary>
		/// Whether the dust rising off crocomire's foot is mirrored.
		/// </summary>
		/// <remarks>
		/// It is mirrored when its X position is >= 0x1000, which with one half of
		/// X comes with the same bit 11 as before (9BBF1).
		/// </remarks>
		internal static bool FootDustMirrored(int sample) =>
			BossRandomRolls.InHalfFrom(sample, FootDustMirroredFrom);

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CrocomireRandomRolls)))
			{
				return;
			}

			// Only the name is registered. The class keeps no per-instance state, and the shared
			// sample field is created once, with fixed arguments.
			__registry.Name(typeof(CrocomireRandomRolls), new StateGraphName("SuperMetroid.Core.Compatibility.CrocomireRandomRolls", []));
		}

		/// <summary>
		/// The one random byte both decisions read, SM's <c>RANDOM</c>.
		/// </summary>
		/// <remarks>
		/// They draw it together in one routine, and it is the only byte crocomire
		/// draws that is the same one the effect's own random field keeps drawing.
		/// </remarks>
		internal static RandomSampleField AcidSmokeSide { get; } = new(1, 1);
	}
}
