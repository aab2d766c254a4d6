/*
 * Binds a Skultera enemy to its room place. Construction takes or builds per-instance state, and
 * each frame's main AI and typed-animation calls forward the spawn settings, place and that state
 * to the species behavior.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Skultera;

internal sealed partial class SkulteraEntity :
	CommonParticipationEnemyEntity,
	IEnemyAi,
	IEnemyTypedAnimation
{
	private SkulteraBehavior species;
	private readonly SkulteraEnemyState state;

	public SkulteraEntity(
		SkulteraBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		SkulteraSpawnSettings settings,
		SkulteraEnemyState state)
		: base(occupant, place, common)
	{
		this.species = species;
		Settings = settings;
		this.state = state;
	}

	internal SkulteraEntity(
		SkulteraBehavior species,
		RoomEnemyOccupant occupant,
		RoomEnemyPlace place,
		EnemyCommonParticipation common,
		SkulteraSpawnSettings settings)
		: this(species, occupant, place, common, settings, SkulteraBehavior.InitializeSkultera(settings))
	{
		// Only this constructor sets the place's stacking, from the start direction; the public
		// constructor leaves the place as given.
		place.Stacking = SkulteraBehavior.SwimmingStacking(settings.StartDirection);
	}

	internal SkulteraSpawnSettings Settings { get; }

	public void RunMainAi(IEnemyAiFrame frame)
	{
		// State is passed alongside settings so the behavior can update it between frames.
		species.RunSkulteraMainAi(Settings, Place, state, frame);
	}

	public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
	{
		SkulteraBehavior.AdvanceSkulteraTypedAnimation(Place, state);
	}
}
