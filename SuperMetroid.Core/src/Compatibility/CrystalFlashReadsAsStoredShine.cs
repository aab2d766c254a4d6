namespace SuperMetroid.Core.Compatibility
{
	/// <summary>
	/// When shinespark crystal flash asks whether Samus is sparking yet.
	/// </summary>
	/// <remarks>
	/// The game decides this by reading the stored shine counter, which the
	/// colouring routine only writes once turning starts running — six frames
	/// later. It never tests the spark trigger stored beside it, so a flash
	/// decided in those six takes its timing from runs that have not yet begun.
	/// </remarks>
	public static partial class CrystalFlashReadsAsStoredShine
	{
		/// <summary>
		/// Whether the next flash should decide that Samus is sparking.
		/// </summary>
		public static bool HoldsShine(bool crystalFlashColouringRuns, int storedShineFrames) =>
			crystalFlashColouringRuns || storedShineFrames != 0;

		/// <summary>
		/// Registers the type with the given registry.
		/// </summary>
		internal static void __StateRegister(IStateGraphRegistry __registry)
		{
			if (!__registry.Begin(typeof(CrystalFlashReadsAsStoredShine)))
			{
				return;
			}

			// Only the name is registered. HoldsShine reads nothing but its two arguments, so
			// there is no state here to save.
			__registry.Name(typeof(CrystalFlashReadsAsStoredShine), new StateGraphName("SuperMetroid.Core.Compatibility.CrystalFlashReadsAsStoredShine", []));
		}
	}
}
