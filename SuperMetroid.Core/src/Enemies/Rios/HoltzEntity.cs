/*
 * A Holtz enemy that keeps one HoltzEnemyState built at construction and passes it, with its room
 * place, to the shared HoltzBehavior on every main-AI frame and typed animation step.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Rios;

[StateGraph]
internal sealed partial class HoltzEntity
    : CommonParticipationEnemyEntity,
      IEnemyAi,
      IEnemyTypedAnimation
{
    private HoltzBehavior species;

    public HoltzEntity(
        HoltzBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
        : base(occupant, place, common)
    {
        this.species = species;
        State = HoltzBehavior.InitializeHoltz();
    }

    /// <summary>
    /// With no setter, this single state object stays with the entity for its whole life.
    /// </summary>
    internal HoltzEnemyState State
    {
        get;
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunHoltzMainAi(Place, State, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        HoltzBehavior.AdvanceHoltzTypedAnimation(Place, State);
    }
}
