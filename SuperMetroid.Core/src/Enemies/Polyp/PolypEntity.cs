/*
 * Ties one Polyp to the shared PolypBehavior by holding that enemy's PolypEnemyState and passing
 * it, with its occupant and place, into each AI and animation call. The shorter constructor builds
 * fresh state through InitializePolyp.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Polyp;

internal sealed partial class PolypEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private PolypBehavior species;
    /// <summary>
    /// Per-enemy data that the shared behavior reads and changes whenever this entity passes it in.
    /// </summary>
    private readonly PolypEnemyState state;

    public PolypEntity(PolypBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, PolypEnemyState state)
        : base(occupant, place, common) =>
        (this.species, this.state) = (species, state);

    /// <summary>
    /// Builds fresh state through InitializePolyp, which also restarts the place's animation clock
    /// and reseeds the room random source.
    /// </summary>
    internal PolypEntity(PolypBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common)
        : this(
            species,
            occupant,
            place,
            common,
            species.InitializePolyp(place)
        )
    {
    }

    /// <summary>
    /// The state's Action picks the routine, and Samus comes from the frame.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) =>
        species.RunPolypMainAi(Occupant, Place, state, frame);

    /// <summary>
    /// The cue context goes unused; animation advances silently.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        PolypBehavior.AdvancePolypTypedAnimation(Place, state);
}
