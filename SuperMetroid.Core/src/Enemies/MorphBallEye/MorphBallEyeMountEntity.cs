using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.MorphBallEye;

/// <summary>
/// One mount eye as it lives in a room. Embodiment of <see cref="MorphBallEyeMountState"/>: the
/// species behavior initializes the state and advances the eye's typed animation.
/// </summary>
internal sealed partial class MorphBallEyeMountEntity : CommonParticipationEnemyEntity, IEnemyTypedAnimation
{
    private readonly MorphBallEyeMountState state;

    /// <summary>
    /// Takes a state already prepared elsewhere; this entity keeps that instance and advances it.
    /// </summary>
    public MorphBallEyeMountEntity(
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MorphBallEyeMountState state)
        : base(occupant, place, common)
    {
        this.state = state;
    }

    /// <summary>
    /// Builds the mount's state from the spawn settings and place through the species behavior
    /// before chaining, so this entity is never built without initialized state.
    /// </summary>
    internal MorphBallEyeMountEntity(
        MorphBallEyeBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        MorphBallEyeMountSpawnSettings settings)
        : this(occupant, place, common, species.InitializeMorphBallEyeMount(settings, place))
    {
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        MorphBallEyeBehavior.AdvanceMorphBallEyeMountTypedAnimation(Place, state);
    }
}
