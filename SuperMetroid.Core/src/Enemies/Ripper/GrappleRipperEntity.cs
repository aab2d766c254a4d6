/*
 * A grapple ripper enemy: it builds its ripper state from spawn settings and its room place, keeps
 * those settings, and hands each main-AI frame to the species behavior together with them.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Ripper;

internal sealed partial class GrappleRipperEntity : RipperEntity, IStateGraphNode
{
	public GrappleRipperEntity(
		RipperBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		GrappleRipperSpawnSettings settings,
		RipperEnemyState state)
		: base(species, occupant, place, common, state)
	{
		Settings = settings;
	}

	/// <summary>
	/// Chains to the public constructor and derives the initial state from the settings and place,
	/// rather than taking a supplied state.
	/// </summary>
	internal GrappleRipperEntity(
		RipperBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		GrappleRipperSpawnSettings settings)
		: this(species, occupant, place, common, settings, RipperBehavior.InitializeGrappleRipper(settings, place))
	{
	}

	internal GrappleRipperSpawnSettings Settings { get; }

	public override void RunMainAi(IEnemyAiFrame frame)
	{
		// The species object runs the AI; this entity only supplies its settings, place and state.
		Species.RunGrappleRipperMainAi(Settings, Place, State, frame);
	}
}
