/*
 * Ties one Squeept instance's state to the shared species behavior and forwards each frame's AI
 * and typed animation work to it, passing the entity's Place and State. The internal constructor
 * derives a fresh state from the place through InitializeSqueept, and the public one accepts a
 * state that is already built.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.LavaJumpers;

internal sealed partial class SqueeptEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation {
    private SqueeptBehavior species;

    internal SqueeptEntity(
        SqueeptBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : this(
            species,
            occupant,
            place,
            common,
            SqueeptBehavior.InitializeSqueept(place)) {
    }

    public SqueeptEntity(
        SqueeptBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        SqueeptState state)
        : base(occupant, place, common) {
        this.species = species;
        State = state;
    }
    internal SqueeptState State { get; }
    public void RunMainAi(IEnemyAiFrame frame) {
        species.RunSqueeptMainAi(Place, State);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) {
        // The animation advance is a static call that uses only Place and State and ignores
        // context.
        SqueeptBehavior.AdvanceSqueeptTypedAnimation(Place, State);
    }
}
