/*
 * Runs one evir body enemy. The public constructor takes ready-made state, while the internal one
 * builds the initial state and the follow-up recipient list from the species behavior. Main AI and
 * typed animation are passed to static EvirBehavior routines along with this body's settings,
 * place and state. Each reaction check compares the occupant's definition, or the bomb context's
 * selected shot, by reference with the evir reactions. On a match it returns an evir-specific
 * handler, and otherwise the base handler; every evir handler ends in PassHitOn.
 */
namespace SuperMetroid.Core.Enemies.Evir;

using SuperMetroid.Core;

internal sealed partial class EvirBodyEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction
{
    private EvirBehavior species;
    private EnemyBombReaction? bombReaction;
    private EnemyPowerBombReaction? powerBombReaction;
    private EnemyShotReaction? shotReaction;

    public EvirBodyEntity(EvirBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, EvirSpawnSettings settings, EvirBodyState state, System.Collections.Generic.IReadOnlyList<RoomEnemyPlace> followUpRecipients)
        : base(occupant, place, common)
    {
        this.species = species;
        this.Settings = settings;
        this.State = state;
        this.FollowUpRecipients = followUpRecipients;
    }

    /// <summary>
    /// Arguments are evaluated left to right, so the body state is initialized from settings, place
    /// and Samus before the species lists the follow-up recipients for this place.
    /// </summary>
    internal EvirBodyEntity(EvirBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place, EnemyCommonParticipation common, EnemyPopulationSurroundings surroundings, EvirSpawnSettings settings)
        : this(species, occupant, place, common, settings, species.InitializeEvirBody(settings, place, surroundings.Samus), species.FollowUpRecipientsOf(place))
    {
    }

    internal EvirSpawnSettings Settings { get; }

    internal EvirBodyState State { get; }

    private System.Collections.Generic.IReadOnlyList<RoomEnemyPlace> FollowUpRecipients { get; }

    /// <summary>
    /// Each evir reaction is built on first read and cached in its field, so later reads return the
    /// same instance, bound to the matching PassHitOn overload.
    /// </summary>
    private EnemyBombReaction OwnBomb => this.bombReaction ??= EvirBehavior.EvirBombReaction(this.PassHitOn);
    private EnemyPowerBombReaction OwnPowerBomb => this.powerBombReaction ??= EvirBehavior.EvirPowerBombReaction(this.PassHitOn);
    private EnemyShotReaction OwnShot => this.shotReaction ??= EvirBehavior.EvirShotReaction(this.PassHitOn);

    /// <summary>
    /// All three overloads resolve evir combat for the hit enemy against the same follow-up
    /// recipients, whatever weapon landed the hit.
    /// </summary>
    internal void PassHitOn(EnemyShotHitContext context)
    {
        EvirBehavior.ResolveEvirCombatAfterCommon(Ensure.NotNull(context).Enemy, this.FollowUpRecipients);
    }

    internal void PassHitOn(EnemyBombHitContext context)
    {
        EvirBehavior.ResolveEvirCombatAfterCommon(Ensure.NotNull(context).Enemy, this.FollowUpRecipients);
    }

    internal void PassHitOn(EnemyPowerBombContext context)
    {
        EvirBehavior.ResolveEvirCombatAfterCommon(context.Enemy, this.FollowUpRecipients);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        EvirBehavior.RunEvirBodyMainAi(this.Settings, this.Place, this.State, frame);
    }

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => EvirBehavior.AdvanceEvirPartTypedAnimation<EvirBodyState>(this.Place, this.State);

    public override bool ReactsToTouch =>
        ReferenceEquals(this.Occupant.Definition.Touch, EvirReactions.Touch) ||
        base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(this.Occupant.Definition.Touch, EvirReactions.Touch))
            this.species.ReactToEvirTouch(context, this.FollowUpRecipients);
        else
            base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(this.Occupant.Definition.Shot, EvirReactions.Shot)
            ? this.OwnShot
            : base.ShotReaction;

    /// <summary>
    /// The choice rests on the bomb context's selected shot, not on the occupant's definition as it
    /// does for ShotReaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        ReferenceEquals(context.SelectedShot, EvirReactions.Shot)
            ? this.OwnBomb
            : base.CommonBombDamageReaction(context);

    public override EnemyPowerBombReaction PowerBombReaction =>
        this.LeavesPowerBombToSpecies
            ? this.OwnPowerBomb
            : base.PowerBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        ReferenceEquals(reaction, EvirReactions.Shot);
}
