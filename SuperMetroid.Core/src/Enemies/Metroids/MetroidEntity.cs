/*
 * Adapts one Metroid enemy to the room's enemy hooks: main AI, animation, hurt, freeze, touch,
 * shot, bomb and power bomb. Each hook hands this entity's own MetroidEnemyState to the shared
 * MetroidBehavior species. Touch, shot and bomb handling are claimed only when the occupant
 * definition carries the matching MetroidReactions token. Otherwise the call falls through to the
 * common participation in the base class. The shot and power-bomb reaction objects are built
 * lazily on first use and then reused.
 */
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Metroids;

[StateGraph]
internal sealed partial class MetroidEntity : CommonParticipationEnemyEntity, IEnemyAi,
    IEnemyTypedAnimation, IEnemyPrivateShotReaction, IStateGraphNode
{
    private MetroidBehavior species;
    private EnemyShotReaction? ownShotReaction;
    private EnemyPowerBombReaction? ownPowerBombReaction;

    public MetroidEntity(
        MetroidBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, MetroidEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        State = state;
    }

    /// <summary>
    /// Builds the starting state from the spawn settings through species.InitializeMetroid before
    /// chaining to the primary constructor, so State is set before any hook can run.
    /// </summary>
    internal MetroidEntity(MetroidBehavior species, RoomEnemyOccupant occupant,
        RoomEnemyPlace place, EnemyCommonParticipation common, MetroidSpawnSettings settings)
        : this(species, occupant, place, common, species.InitializeMetroid(occupant, settings, place))
    { }

    internal MetroidEnemyState State { get; }

    internal void FinishDeath(EnemyPowerBombContext context) =>
        MetroidBehavior.FinishMetroidDeath(State, context.Samus);
    internal bool ResolveOrdinaryShot(in EnemyShotContext c) =>
        species.ResolveMetroidOrdinaryShot(c, State);

    public void RunMainAi(IEnemyAiFrame frame) => species.RunMetroidMainAi(
        Occupant, Place, State, frame);
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceMetroidTypedAnimation(Place, State);
    public override bool RunHurt(RoomEnemyFrame frame)
    {
        MetroidBehavior.ApplyMetroidHurt(Place, State);
        return true;
    }
    public override void RunFrozen() => MetroidBehavior.RunMetroidFrozen(Place, State);
    /// <summary>
    /// Must agree with ReactToTouch: a definition with the Metroid touch token always reports a
    /// touch reaction, whatever the base class says.
    /// </summary>
    public override bool ReactsToTouch =>
        Occupant.Definition.Touch == MetroidReactions.Touch || base.ReactsToTouch;
    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (Occupant.Definition.Touch == MetroidReactions.Touch)
            species.ResolveMetroidTouch(context.Place, State, context.Samus);
        else
            base.ReactToTouch(context);
    }
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == MetroidReactions.Shot
            ? OwnShot : base.ShotReaction;
    /// <summary>
    /// Created once and cached; the method group binds this instance, so the shared reaction always
    /// resolves shots against this entity's State.
    /// </summary>
    private EnemyShotReaction OwnShot => ownShotReaction ??=
        MetroidBehavior.ShotReaction(ResolveOrdinaryShot);

    private EnemyPowerBombReaction OwnPowerBomb => ownPowerBombReaction ??=
        MetroidBehavior.PowerBombReaction(FinishDeath);

    /// <summary>
    /// Bomb handling is gated on the Shot token, not on a bomb token. Returning true after the
    /// species runs marks the bomb as handled, so the base handler is skipped.
    /// </summary>
    public override bool TryReactToBomb(EnemyBombContext context)
    {
        if (Occupant.Definition.Shot != MetroidReactions.Shot)
            return base.TryReactToBomb(context);
        species.ReactToMetroidBomb(context, State);
        return true;
    }
    /// <summary>
    /// Uses the cached Metroid power-bomb reaction, which finishes the death through FinishDeath,
    /// only when the inherited LeavesPowerBombToSpecies flag is set.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;

    /// <summary>
    /// Only the Metroid shot token counts as private; the touch token does not.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        reaction == MetroidReactions.Shot;
}
