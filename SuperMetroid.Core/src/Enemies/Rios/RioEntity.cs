/*
 * Represents one live Rio instance by pairing shared room participation with a per-instance
 * RioEnemyState. Both the main AI tick and the typed-animation step are forwarded to the species
 * behavior, together with the entity's place and state. The shorter constructor builds fresh state
 * from the place, and the longer one takes state that already exists.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Rios;

/// <summary>
/// One live room-authored Rio-family instance and its transient behavioral
/// state.
/// </summary>
[StateGraph]
internal sealed partial class RioEntity(
    RioBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    RioEnemyState state
) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation
{
    private RioBehavior species = species;
    private readonly RioEnemyState state = state;

    /// <summary>
    /// Initial state is derived from the spawn place through RioBehavior.InitializeRio before the
    /// primary constructor runs.
    /// </summary>
    internal RioEntity(
        RioBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common
    )
        : this(
            species,
            occupant,
            place,
            common,
            RioBehavior.InitializeRio(place)
        )
    {
    }

    /// <inheritdoc/>
    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunRioMainAi(Place, state, frame);
    }

    /// <inheritdoc/>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        // The cue context is not passed on; the animation advances from place and state alone.
        RioBehavior.AdvanceRioTypedAnimation(Place, state);
    }
}
