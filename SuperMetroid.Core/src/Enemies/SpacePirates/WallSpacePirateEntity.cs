/*
 * Adapts a wall-mounted Space Pirate to the enemy interfaces by forwarding main AI, typed
 * animation and hitbox lookup to behavior helpers, passing the spawn settings, place and per-enemy
 * state on each call. Touch and shot handling switch to the walking Space Pirate handlers only
 * when the occupant's definition holds the shared SpacePirateReactions objects, and fall back to
 * the base class otherwise.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.SpacePirates;

internal sealed partial class WallSpacePirateEntity : CommonParticipationEnemyEntity, IEnemyAi,
    IEnemyTypedAnimation, IEnemyFrameHitboxes, IEnemyPrivateShotReaction
{
    private WallSpacePirateBehavior species;
    /// <summary>
    /// The one state instance here is handed to both the main AI and the animation step, so both
    /// read the same per-enemy data.
    /// </summary>
    private readonly WallSpacePirateEnemyState state;

    /// <summary>
    /// Builds the initial state from the settings and place, then chains to the constructor that
    /// takes an explicit state.
    /// </summary>
    internal WallSpacePirateEntity(
        WallSpacePirateBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WallSpacePirateSpawnSettings settings) : this(
        species,
        occupant,
        place,
        common,
        settings,
        WallSpacePirateBehavior.InitializeWallSpacePirate(settings, place))
    {
    }

    public WallSpacePirateEntity(
        WallSpacePirateBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        WallSpacePirateSpawnSettings settings,
        WallSpacePirateEnemyState state) : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    internal WallSpacePirateSpawnSettings Settings { get; }

    public void RunMainAi(IEnemyAiFrame frame) =>
        WallSpacePirateBehavior.RunWallSpacePirateMainAi(Settings, Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceWallSpacePirateTypedAnimation(Occupant, Settings, Place, state, context);

    public EnemyHitboxContact FindHitboxReaction(EnemyHitboxProbe probe) => SpacePirateHitboxes.Find(Place, probe);

    public override EnemyCapabilities Capabilities =>
        EnemyCapabilities.SamusFrameHitboxes | EnemyCapabilities.ProjectileFrameHitboxes;

    /// <summary>
    /// Identity is tested with ReferenceEquals, so an equal but distinct reaction object falls
    /// through to the base rule.
    /// </summary>
    public override bool ReactsToTouch =>
        ReferenceEquals(Occupant.Definition.Touch, SpacePirateReactions.Touch) || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        if (ReferenceEquals(Occupant.Definition.Touch, SpacePirateReactions.Touch))
        {
            species.Walking.ReactToSpacePirateTouch(context);
            return;
        }
        base.ReactToTouch(context);
    }

    public override EnemyShotReaction ShotReaction =>
        ReferenceEquals(Occupant.Definition.Shot, SpacePirateReactions.Shot)
            ? species.Walking.SpacePirateShotReaction
            : base.ShotReaction;

    /// <summary>
    /// The context is ignored; every bomb hit gets the walking Space Pirate reaction.
    /// </summary>
    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context) =>
        WalkingSpacePirateBehavior.SpacePirateBombReaction;

    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => SpacePirateHitboxes.OwnsShotReaction(reaction);
}
