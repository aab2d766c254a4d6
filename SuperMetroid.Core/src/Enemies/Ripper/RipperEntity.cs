/*
 * Defines the shared base for Ripper enemies: it keeps a species behavior and its own Ripper
 * state, and leaves per-frame AI to subclasses. Animation and frozen-pin resolution go to static
 * RipperBehavior helpers. Shot and bomb reactions switch to per-entity Ripper reactions only when
 * the relevant shot reaction is the RipperReactions.Shot instance; otherwise the base reactions
 * apply.
 */
namespace SuperMetroid.Core.Enemies.Ripper;

[StateGraph(RestoreOwnOrder = new[] { "State" }, RestoreOrder = new[] { "State", "species" })]
internal abstract partial class RipperEntity(
    RipperBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    RipperEnemyState state
) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction {
    private RipperBehavior species = species;
    private EnemyShotReaction? ownShotReaction;
    // Stays null until OwnBomb is first read.
    private EnemyBombReaction? ownBombReaction;

    internal RipperEnemyState State { get; } = state;

    // Each concrete Ripper variant supplies its own per-frame behavior.
    public abstract void RunMainAi(IEnemyAiFrame frame);

    // Built on first use and cached, so each entity keeps one reaction instance.
    private EnemyShotReaction OwnShot => ownShotReaction ??= RipperBehavior.RipperShotReaction(this);
    private EnemyBombReaction OwnBomb => ownBombReaction ??= RipperBehavior.RipperBombReaction(this);

    // Both overloads resolve against the hit context's enemy, paired with this entity's own State.
    internal void PinFrozenFrame(EnemyShotHitContext context)
        => RipperBehavior.ResolveGrappleRipperJetRipperShotAfterCommon(Ensure.NotNull(context).Enemy, State);
    internal void PinFrozenFrame(EnemyBombHitContext context)
        => RipperBehavior.ResolveGrappleRipperJetRipperShotAfterCommon(Ensure.NotNull(context).Enemy, State);

    protected RipperBehavior Species => species;

    // Animation advances from this entity's Place and State.
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) => RipperBehavior.AdvanceRipperTypedAnimation(Place, State);

    public override EnemyShotReaction ShotReaction
        => ReferenceEquals(Occupant.Definition.Shot, RipperReactions.Shot) ? OwnShot : base.ShotReaction;
    // Unlike ShotReaction, this keys on the context's selected shot, not the occupant definition.
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
        => ReferenceEquals(context.SelectedShot, RipperReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction(context);
    // Both checks must pass, so the Ripper reaction on a differently defined occupant returns
    // false.
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
        => ReferenceEquals(reaction, RipperReactions.Shot) && ReferenceEquals(Occupant.Definition.Shot, RipperReactions.Shot);
}

internal static partial class RipperReactions
{
    /// <summary>
    /// Comparisons elsewhere use reference equality, so only this instance selects Ripper
    /// reactions.
    /// </summary>
    internal static EnemyReaction Shot { get; } = EnemyReaction.OfSpecies("Ripper.Shot");
}
