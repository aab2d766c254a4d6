using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.YappingMaws;

/// <summary>
/// Attaches Yapping Maw material and AI to the neutral room-enemy shell.
/// </summary>
internal sealed partial class YappingMawEntity : CommonParticipationEnemyEntity,
    IEnemyAi,
    IEnemyTypedAnimation,
    IEnemyPrivateShotReaction
{
    private readonly YappingMawBehavior species;
    /// <summary>
    /// Both reactions are created on first use and then reused, so each entity holds at most one
    /// shot reaction and one bomb reaction, each bound to this entity's FinishHit and State.
    /// </summary>
    private EnemyShotReaction? ownShotReaction;
    private EnemyBombReaction? ownBombReaction;

    public YappingMawEntity(
        YappingMawBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        YappingMawSpawnSettings settings,
        YappingMawEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        State = state;
    }

    /// <summary>
    /// Asks the species to build the state before chaining. The other constructor takes a state the
    /// caller has already built.
    /// </summary>
    internal YappingMawEntity(
        YappingMawBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        YappingMawSpawnSettings settings)
        : this(
            species,
            occupant,
            place,
            common,
            settings,
            species.InitializeYappingMaw(occupant, settings, place))
    {
    }

    /// <summary>
    /// The ??= operator creates the reaction once; every later read returns the same instance.
    /// </summary>
    private EnemyShotReaction OwnYappingMawShotReaction =>
        ownShotReaction ??= YappingMawBehavior.YappingMawShotReaction(FinishHit);

    private EnemyBombReaction OwnYappingMawBombReaction =>
        ownBombReaction ??= YappingMawBehavior.YappingMawBombReaction(FinishHit);

    internal YappingMawSpawnSettings Settings { get; }

    internal YappingMawEnemyState State { get; }

    /// <summary>
    /// Removes Samus-held platform and flinches the maw when the parent Enemy accepts a landed shot.
    /// Every definition shot, including bombs, must route here after normal Enemy validation.
    /// </summary>
    internal void FinishHit(EnemyShotHitContext context)
    {
        // The NotNull check runs before Enemy is read. Shot hits and bomb hits both end up in this
        // one resolution against this entity's State.
        YappingMawBehavior.ResolveYappingMawShotAfterCommon(
            Ensure.NotNull(context, nameof(context)).Enemy,
            State,
            context.Samus);
    }

    internal void FinishHit(EnemyBombHitContext context)
    {
        YappingMawBehavior.ResolveYappingMawShotAfterCommon(
            Ensure.NotNull(context, nameof(context)).Enemy,
            State,
            context.Samus);
    }

    public void RunMainAi(IEnemyAiFrame frame)
    {
        species.RunYappingMawMainAi(
            Settings,
            Place,
            State,
            frame);
    }

    /// <summary>
    /// The cue context is ignored; only Place and State drive the typed animation.
    /// </summary>
    public void AdvanceTypedAnimation(EnemyAnimationCueContext context)
    {
        species.AdvanceYappingMawTypedAnimation(Place, State);
    }

    /// <summary>
    /// Materializes OAM-table-650's passive body test only when this kind has
    /// a live state.  Blocks and other touch reactions remain base-owned.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, YappingMawReactions.Touch) ||
        base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // The touch reaction is matched by reference, not by equality. A definition carrying any
        // other Touch object falls through to base handling.
        if (ReferenceEquals(Occupant.Definition.Touch, YappingMawReactions.Touch))
        {
            YappingMawBehavior.ReactToYappingMawTouch(context, State);
            // Returning here keeps base touch handling from also running for this kind.
            return;
        }

        base.ReactToTouch(context);
    }

    /// <summary>
    /// Keeps the original OAM-indexed body-combat object independent of Minor2
    /// and the shared small-damage object.  All weapons share one family.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, YappingMawReactions.Shot)
            ? OwnYappingMawShotReaction
            : base.ShotReaction;

    /// <summary>
    /// Mirrors ProcessEnemyShots: bombs normally return to the common small
    /// damage/explosion object, but this type uses OAM 0x1A instead.
    /// </summary>
    public override EnemyBombReaction? CommonBombDamageReaction(EnemyBombContext context)
    {
        // Only a selected shot that is exactly the YappingMaw shot gets the private bomb reaction.
        // Any other shot defers to base, which may return null.
        return ReferenceEquals(context.SelectedShot, YappingMawReactions.Shot)
            ? OwnYappingMawBombReaction
            : base.CommonBombDamageReaction(context);
    }

    /// <summary>
    /// OAM 0x20F and 0x210 are drawn while NotFrozenAI is zero.  Main AI also
    /// keeps any grab cooldown; no target sampling or movement occurs.
    /// </summary>
    public override void RunFrozen()
    {
        YappingMawBehavior.RunYappingMawFrozen(Place, State);
    }

    /// <summary>
    /// Both Minor2 and ordinary weapons are owned by the private OAM flinch and
    /// are never exposed as their public common handlers.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
    {
        // Reference identity decides ownership, so an equal but distinct reaction object is not
        // owned.
        return ReferenceEquals(reaction, YappingMawReactions.Shot);
    }
}
