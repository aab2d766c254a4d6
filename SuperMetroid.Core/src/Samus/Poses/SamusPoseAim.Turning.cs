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
		public SamusTurningAim HeldAim
		{
			get;
			init
			{
				field = value;
				flare = new SamusFlareAim.WhileTurning(value);
			}
		} = HeldAim;

		public override SamusFlareAim Flare => flare;
		/// <summary>
		/// Built from the held aim whenever it is set, so every read of Flare returns the same
		/// instance.
		/// </summary>
		private readonly SamusFlareAim flare = new SamusFlareAim.WhileTurning(HeldAim);
	}
}
