/*
 * Binds one placed morph ball eye to its shared behavior object, its spawn settings and its own
 * state, then forwards each AI and typed-animation tick to the behavior with that data. The
 * behavior object holds the per-type logic, while the state instance belongs to this entity alone
 * and persists between ticks.
 */
using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

internal sealed partial class MorphBallEyeEntity
    : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private MorphBallEyeBehavior species;
    private readonly MorphBallEyeEnemyState state;

    public MorphBallEyeEntity(
        MorphBallEyeBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MorphBallEyeBodySpawnSettings settings,
        MorphBallEyeEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Builds the initial state from the settings and place through the behavior, so callers need
    /// not supply one.
    /// </summary>
    internal MorphBallEyeEntity(
        MorphBallEyeBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MorphBallEyeBodySpawnSettings settings)
        : this(species, occupant, place, common, settings,
            MorphBallEyeBehavior.InitializeMorphBallEyeBody(settings, place))
    {
    }

    internal MorphBallEyeBodySpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame)
        => species.RunMorphBallEyeMainAi(Settings, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => MorphBallEyeBehavior.AdvanceMorphBallEyeTypedAnimation(Place, state);
}
