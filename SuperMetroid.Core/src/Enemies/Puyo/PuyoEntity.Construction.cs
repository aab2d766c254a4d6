/*
 * Builds a puyo entity either from an existing state or, through the shorter constructor, from a
 * state that PuyoBehavior.InitializePuyo makes from the spawn settings and place. Animation
 * advancement is handed to PuyoBehavior.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Puyo;

internal sealed partial class PuyoEntity : CommonParticipationEnemyEntity, IEnemyAi,
    IEnemyTypedAnimation
{
    public PuyoEntity(
        PuyoBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PuyoSpawnSettings settings,
        PuyoEnemyState state
    ) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>
    /// Fresh-spawn path: the initial state is derived from the settings and room place before
    /// chaining to the full constructor.
    /// </summary>
    internal PuyoEntity(
        PuyoBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        PuyoSpawnSettings settings
    ) : this(
        species,
        occupant,
        place,
        common,
        settings,
        PuyoBehavior.InitializePuyo(settings, place)
    ) { }

    internal PuyoSpawnSettings Settings { get; }

    /// <summary>
    /// The cue context is not used; only Place and the state are passed on.
    /// </summary>
    public void AdvanceTypedAnimation(
        EnemyAnimationCueContext context
    ) => PuyoBehavior.AdvancePuyoTypedAnimation(Place, state);
}
