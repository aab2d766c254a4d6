using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// A destroyed enemy's corpse. Where its definition names the corpse reactions, its touch,
/// shot, bomb and power bomb reactions are its species' own rather than the common ones.
/// </summary>
internal abstract partial class CorpseEntity(RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common)
    : CommonParticipationEnemyEntity(occupant, place, common), IEnemyPrivateShotReaction, IStateGraphNode
{
    /// <summary>
    /// Compared by identity: only the exact CorpseReactions.Touch instance hands touch to the
    /// corpse. An equal but separate reaction falls back to the common behavior.
    /// </summary>
    private bool LeavesTouchToCorpse => ReferenceEquals(Occupant.Definition.Touch, CorpseReactions.Touch);

    public override bool ReactsToTouch =>
        LeavesTouchToCorpse || base.ReactsToTouch;

    /// <summary>Carries the contact this corpse's <see cref="ReactToOwnTouch"/> decides.</summary>
    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (LeavesTouchToCorpse)
        {
            // The corpse's own touch replaces the common one outright, so the base reaction is not
            // run as well.
            ReactToOwnTouch(context);
            return;
        }
        base.ReactToTouch(context);
    }

    private protected abstract void ReactToOwnTouch(EnemyTouchContext context);

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, CorpseReactions.Shot)
            ? OwnShotReaction
            : base.ShotReaction;

    private protected abstract EnemyShotReaction OwnShotReaction { get; }

    public override bool TryReplaceCommonBombDamage(EnemyBombContext context)
    {
        // This test is on the bomb's selected shot, not on the definition's Shot, so it can differ
        // from the choice ShotReaction makes.
        if (!ReferenceEquals(context.SelectedShot, CorpseReactions.Shot))
        {
            return base.TryReplaceCommonBombDamage(context);
        }
        ReplaceBombDamage(context);
        return true;
    }

    private protected abstract void ReplaceBombDamage(EnemyBombContext context);

    // A corpse that leaves a power bomb to its species answers with its own reaction.
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBombReaction : base.PowerBombReaction;

    private protected abstract EnemyPowerBombReaction OwnPowerBombReaction { get; }

    /// <summary>
    /// Compared by identity, the same way ShotReaction and the bomb check pick the corpse shot.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, CorpseReactions.Shot);
}
