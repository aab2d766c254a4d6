/*
 * Adapts a walking space pirate to the room's enemy interfaces by passing its settings, place and
 * one mutable state object to the shared species behavior for main AI and typed animation. Hitbox
 * lookup and private shot-reaction ownership go to the space pirate hitbox helpers. Touch and shot
 * reactions use the pirate-specific handlers only when the occupant's definition holds the shared
 * space pirate reaction objects, and otherwise fall back to the base entity.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial record WalkingSpacePirateCueCases<TContext, TResult>(
    Func<WalkingSpacePirateCue.FireLaser, TContext, TResult> FireLaser,
    Func<WalkingSpacePirateCue.Begin, TContext, TResult> Begin,
    Func<WalkingSpacePirateCue.BeginHeading, TContext, TResult> BeginHeading,
    Func<WalkingSpacePirateCue.Signal, TContext, TResult> Signal) : IStateGraphNode;

public sealed partial class WalkingSpacePirateEnemyState : IStateGraphNode
{
    /// <summary>
    /// Only Action is set here; Heading, both post coordinates and Playback keep their defaults
    /// until internal code assigns them.
    /// </summary>
    internal WalkingSpacePirateEnemyState(WalkingSpacePirateAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<WalkingSpacePirateSegment> Playback { get; set; } = default;

    public WalkingSpacePirateAction Action { get; internal set; }

    public HorizontalDirection Heading { get; internal set; }

    public int LeftPostX { get; internal set; }

    public int RightPostX { get; internal set; }
}

internal sealed partial class WalkingSpacePirateEntity(
    WalkingSpacePirateBehavior species,
    RoomEnemyOccupant occupant,
    RoomEnemyPlace place,
    EnemyCommonParticipation common,
    WalkingSpacePirateSpawnSettings settings,
    WalkingSpacePirateEnemyState state) : CommonParticipationEnemyEntity(occupant, place, common), IEnemyAi, IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyPrivateShotReaction, IStateGraphNode
{
    private readonly WalkingSpacePirateEnemyState state = state;

    /// <summary>
    /// Builds the initial state from settings and place through InitializeWalkingSpacePirate, so
    /// each entity created this way gets its own state object.
    /// </summary>
    internal WalkingSpacePirateEntity(
        WalkingSpacePirateBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WalkingSpacePirateSpawnSettings settings)
    : this(species, occupant, place, common, settings, WalkingSpacePirateBehavior.InitializeWalkingSpacePirate(settings, place)) { }

    internal WalkingSpacePirateSpawnSettings Settings { get; } = settings;

    /// <summary>
    /// Main AI and animation get the same state instance, so changes made by one are visible to the
    /// other on later calls.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) =>
    species.RunWalkingSpacePirateMainAi(Settings, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
    species.AdvanceWalkingSpacePirateTypedAnimation(Occupant, Settings, Place, state, context);

    public EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) =>
        SpacePirateHitboxes.Find(Place, probe);

    public override EnemyCapabilities Capabilities =>
    EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// The check is by reference: a different Touch object with equal content still goes to the
    /// base behavior.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, SpacePirateReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, SpacePirateReactions.Touch))
        {
            species.ReactToSpacePirateTouch(context);
            // Returning here keeps the base touch reaction from also running.
            return;
        }

        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, SpacePirateReactions.Shot)
        ? species.SpacePirateShotReaction
        : base.ShotReaction;

    /// <summary>
    /// The context is ignored, so every bomb contact returns the same reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        WalkingSpacePirateBehavior.SpacePirateBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) =>
        SpacePirateHitboxes.OwnsShotReaction(reaction);
}
