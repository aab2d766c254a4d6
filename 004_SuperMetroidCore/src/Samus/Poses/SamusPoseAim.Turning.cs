using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Poses;

internal abstract partial record SamusPoseAim
{
	/// <summary>
	/// Armed turn: the gun keeps a held aim while the suit turns.
	/// </summary>
	[StateGraph]
	[StateGraphRestoreOrder(Arguments = [nameof(HeldAim)])]
	internal sealed partial record Turning(SamusTurningAim HeldAim)
		: Armed
	{
		/// <summary>The aim held through the turn.</summary>
		public SamusTurningAim HeldAim { get; init; } = HeldAim;

		public override SamusFlareAim Flare => flare;
		/// <summary>
		/// Built once from the held aim at construction, so every read of Flare returns the same
		/// instance.
		/// </summary>
		private readonly SamusFlareAim flare = new SamusFlareAim.WhileTurning(HeldAim);
	}
}
