/*
 * Connects one live Etecoon to its room slots. The main AI slot and the dedicated animation slot
 * both forward to EtecoonBehavior with the entity's Place and the same state object, so a change
 * one slot makes to that state is seen by the other. The internal constructor derives the initial
 * state from spawn settings and place through InitializeEtecoon, then chains to the public
 * constructor.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// Live complete Etecoon entity.
/// </summary>
internal sealed partial class EtecoonEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation
{
    private EtecoonBehavior species;
    private readonly EtecoonEnemyState state;

    public EtecoonEntity(
        EtecoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EtecoonEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        this.state = state;
    }

    /// <summary>
    /// Used when spawning from settings; the same place goes both to the base class and to
    /// InitializeEtecoon.
    /// </summary>
    internal EtecoonEntity(
        EtecoonBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        EtecoonSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            EtecoonBehavior.InitializeEtecoon(settings, place))
    {
    }

    /// <summary>Runs the entity-owned main AI slot. It uses no common participation services.</summary>
    public void RunMainAi(IEnemyAiFrame frame)
        => species.RunEtecoonMainAi(Place, state, frame);

    /// <summary>
    /// Advances the entity-owned dedicated animation slot.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => EtecoonBehavior.AdvanceEtecoonTypedAnimation(Place, state);
}
