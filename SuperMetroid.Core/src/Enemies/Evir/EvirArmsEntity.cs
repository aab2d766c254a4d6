/*
 * Runs the arms half of an Evir as a room enemy. Main AI and typed animation both pass the place
 * and the arms state to EvirBehavior. Bomb and power-bomb hits leave the common handling only in
 * the species' own cases. In those cases the reaction built here calls PassHitOn, which finishes
 * combat resolution for the hit enemy and this part's follow-up recipients.
 */
namespace SuperMetroid.Core.Enemies.Evir;

internal sealed partial class EvirArmsEntity(
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    EvirArmsState state,
    IReadOnlyList<RoomEnemyPlace> followUpRecipients) : CommonParticipationEnemyEntity(
        occupant, place, common), IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private readonly EvirArmsState state = state;
    /// <summary>
    /// The species builds the arms state tied to the body's place and supplies the follow-up
    /// recipients for this place.
    /// </summary>
    internal EvirArmsEntity(
        EvirBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        RoomEnemyPlace body)
        : this(occupant, place, common, species.InitializeEvirArms(place, body), species.FollowUpRecipientsOf(place))
    {
    }

    private IReadOnlyList<RoomEnemyPlace> FollowUpRecipients { get; } = followUpRecipients;
    private EnemyBombReaction? ownBomb;
    /// <summary>
    /// Each reaction is built on first use and then reused, bound to the matching PassHitOn
    /// overload.
    /// </summary>
    private EnemyBombReaction OwnBomb => ownBomb
        ??= EvirBehavior.EvirBombReaction(PassHitOn);
    private EnemyPowerBombReaction? ownPowerBomb;
    private EnemyPowerBombReaction OwnPowerBomb => ownPowerBomb
        ??= EvirBehavior.EvirPowerBombReaction(PassHitOn);

    internal void PassHitOn(EnemyBombHitContext context)
    {
        var receipt = Ensure.NotNull(context, nameof(context));
        EvirBehavior.ResolveEvirCombatAfterCommon(receipt.Enemy, FollowUpRecipients);
    }

    internal void PassHitOn(EnemyPowerBombContext context)
    {
        EvirBehavior.ResolveEvirCombatAfterCommon(context.Enemy, FollowUpRecipients);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        EvirBehavior.RunEvirArmsMainAi(Place, state);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        EvirBehavior.AdvanceEvirPartTypedAnimation(Place, state);
    }

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
    {
        // The match is by reference identity, so only the EvirReactions.Shot instance selects the
        // Evir reaction; any other shot keeps the common bomb reaction.
        return ReferenceEquals(context.SelectedShot, EvirReactions.Shot) ? OwnBomb : base.CommonBombDamageReaction(context);
    }

    /// <summary>
    /// LeavesPowerBombToSpecies picks the Evir's own power-bomb reaction over the common one.
    /// </summary>
    public override EnemyPowerBombReaction PowerBombReaction =>
        LeavesPowerBombToSpecies ? OwnPowerBomb : base.PowerBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        return ReferenceEquals(reaction, EvirReactions.Shot);
    }
}

/// <summary>
/// The arms part's own selected-part state:
/// it names its body partner; the two resolve each other by place.
/// </summary>
public sealed partial class EvirArmsState : EvirPartState, IStateGraphNode
{
    internal EvirArmsState(RoomEnemyPlace body)
    {
        Body = Ensure.NotNull(body, nameof(body));
    }

    /// <summary>
    /// Body is set once in the constructor and never reassigned.
    /// </summary>
    internal RoomEnemyPlace Body { get; }
}
