/*
 * A follower Holtz run by the same HoltzBehavior as its leader. Its HoltzFollowerState is either
 * passed in directly or built from the leader's state and place. That state and the follower's own
 * place go to the behavior on each AI frame and animation step.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Rios;

[StateGraph]
internal sealed partial class HoltzFollowerEntity
    : CommonParticipationEnemyEntity,
      IEnemyAi,
      IEnemyTypedAnimation
{
    private HoltzBehavior species;
    private readonly HoltzFollowerState state;

    public HoltzFollowerEntity(
        HoltzBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HoltzFollowerState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// Chains to the public constructor, having the species build the follower state from this
    /// follower's place and the parent's state and place.
    /// </summary>
    internal HoltzFollowerEntity(
        HoltzBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        HoltzEnemyState parentState,
        RoomEnemyPlace parentPlace)
        : this(
            species,
            occupant,
            place,
            common,
            species.InitializeHoltzFollower(place, parentState, parentPlace))
    {
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        // Unlike the leader, the follower's AI call is not given the frame, only its place and
        // state.
        species.RunHoltzFollowerMainAi(Place, state);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        HoltzBehavior.AdvanceHoltzFollowerTypedAnimation(Place, state);
    }
}
