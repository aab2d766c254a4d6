using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Poses;

internal abstract partial record SamusPoseAim
{
	/// <summary>
	/// The free-aiming gun, pointed in one direction. Landing settles by
	/// whether the shot button is still held.
	/// </summary>
	[StateGraph]
	[StateGraphRestoreOrder(Arguments = [nameof(Direction)])]
	internal sealed partial record Aiming(SamusProjectileDirection Direction)
		: Armed, ISteady
	{
		public SamusProjectileDirection Direction
		{
			get;
			init { field = value; flare = new SamusFlareAim.AtMuzzle(value); }
		} = Direction;

		public override SamusFlareAim Flare => flare;
		/// <summary>
		/// Built once per instance from the direction it holds, so each read of Flare returns
		/// the same object without allocating.
		/// </summary>
		private readonly SamusFlareAim flare = new SamusFlareAim.AtMuzzle(Direction);

		/// <summary>
		/// The chosen pose is ignored here: an aimed state always takes its direction's entry from
		/// turns.
		/// </summary>
		internal override SamusPoseId TurnOnGround(SamusPoseId chosen,
			IdentityTable<SamusProjectileDirection, SamusPoseId> turns)
			=> Ensure.NotNull(turns, nameof(turns))[Direction];

		/// <summary>
		/// The wall-stop pose for this direction
		/// (<see cref="SamusAimedPoseChoiceDefinitions.WallStops"/>).
		/// </summary>
		internal SamusPoseId WallStop
			=> SamusAimedPoseChoiceDefinitions.WallStops[Direction];

		/// <summary>
		/// The landing for this direction
		/// (<see cref="SamusAimedPoseChoiceDefinitions.Landings"/>), chosen by
		/// whether the shot button is still held.
		/// </summary>
		public SamusPoseId Landing(HorizontalDirection facing, bool shotHeld)
		{
			// Facing plays no part here; each direction's table entry alone holds both landing
			// choices.
			var landing = SamusAimedPoseChoiceDefinitions.Landings[Direction];
			return shotHeld ? landing.ShootHeld : landing.ShootReleased;
		}
	}
}
