/*
 * Pairs one escape Dachora's animation state with its species behavior, which holds the animation
 * logic; the entity forwards each typed animation advance to that behavior.
 */
namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Entity-owned escape Dachora with typed indexed animation playback.
/// Built on <see cref="CommonParticipationEnemyEntity"/>.
/// </summary>
internal sealed partial class EscapeDachoraEntity(
    EscapeAnimalsBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    EscapeDachoraEnemyState state)
    : CommonParticipationEnemyEntity(
        occupant, place, common), IEnemyTypedAnimation
{
    private EscapeAnimalsBehavior species = species;
    private readonly EscapeDachoraEnemyState state = state;
    /// <summary>
    /// The shorter constructor has the species behavior build the initial state from the place
    /// before chaining to the primary constructor.
    /// </summary>
    internal EscapeDachoraEntity(
        EscapeAnimalsBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(species, occupant, place, common, species.InitializeEscapeDachora(place))
    { }

    /// <summary>
    /// Each advance hands the behavior the current Place, this entity's own state object and the
    /// cue context.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        this.species.AdvanceEscapeDachoraTypedAnimation(Place, this.state, context);
}
