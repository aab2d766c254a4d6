/*
 * Models a baby turtle enemy as a mutable state object plus an entity that passes that state to
 * the shared mama-turtle behavior. The behavior runs the baby's AI, typed animation and touch
 * reaction. Every baby holds a family reference, so a shot or bomb hit can call Wake on the shared
 * family state. When the occupant's definition uses the shared turtle shot reaction, the entity
 * swaps in its own shot and bomb reactions; otherwise it falls back to the base ones.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Spatial;
using static SuperMetroid.Core.Spatial.TowardDirection;

namespace SuperMetroid.Core.Enemies.MamaTurtles;

internal readonly partial record struct BabyTurtleCue(BabyTurtleCueKind Kind) : IStateGraphNode;

public sealed partial class BabyTurtleEnemyState : IStateGraphNode
{
    internal BabyTurtleEnemyState(BabyTurtleAction action, MamaTurtleFamily family)
    {
        Action = action;
        Family = family;
    }

    internal AnimationPlayback<BabyTurtleSegment> Playback { get; set; }
    internal MamaTurtleFamily Family { get; }
    public BabyTurtleAction Action { get; internal set; }
    public Position16<RoomPixels> SpawnTopCenter { get; internal set; }
    public HorizontalDirection Heading { get; internal set; }
    public int HorizontalSpeed { get; internal set; }
    public int SpinFallSpeed { get; internal set; }
    /// <summary>
    /// Recomputed on each read: the horizontal part is HorizontalSpeed signed by Heading through
    /// Toward, and the vertical part is SpinFallSpeed unchanged.
    /// </summary>
    public Offset16<RoomPixels> Velocity
        => new(HorizontalSpeed.Toward(Heading), SpinFallSpeed);
    /// <summary>
    /// Both timers start already ended, so neither is running until the behavior code sets it.
    /// </summary>
    public UpdateCountdown ActionTimer { get; internal set; } = UpdateCountdown.Ended();
    public UpdateCountdown NotCarryingSamusReactionTimer { get; internal set; } = UpdateCountdown.Ended();
}

internal sealed partial class BabyTurtleEntity
    : TurtleEntity, IEnemyPrivateShotReaction, IStateGraphNode
{
    private readonly BabyTurtleEnemyState state;
    private EnemyShotReaction? babyTurtleShot;
    private EnemyBombReaction? babyTurtleBomb;

    public BabyTurtleEntity(
        MamaTurtleBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BabyTurtleEnemyState state)
        : base(species, occupant, place, common) => this.state = state;

    /// <summary>
    /// Builds the state from the spawn settings through the behavior, then chains to the public
    /// constructor.
    /// </summary>
    internal BabyTurtleEntity(
        MamaTurtleBehavior species,
        RoomEnemyOccupant occupant,
        RoomEnemyPlace place,
        EnemyCommonParticipation common,
        BabyTurtleSpawnSettings settings,
        MamaTurtleFamily family)
        : this(
            species,
            occupant,
            place,
            common,
            MamaTurtleBehavior.InitializeBabyTurtle(settings, place, family))
    {
    }

    /// <summary>
    /// Each reaction is created on first use and then reused for this entity.
    /// </summary>
    private EnemyShotReaction OwnShot => babyTurtleShot ??= MamaTurtleBehavior.BabyTurtleShotReaction(this);
    private EnemyBombReaction OwnBomb => babyTurtleBomb ??= MamaTurtleBehavior.BabyTurtleBombReaction(this);

    internal void WakeMama(EnemyShotHitContext context)
        => state.Family.State.Wake();

    internal void WakeMama(EnemyBombHitContext context)
        => state.Family.State.Wake();

    /// <summary>
    /// Only a definition whose shot is the shared turtle reaction gets the baby's own reaction; any
    /// other definition keeps the base one.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == TurtleReactions.Shot ? OwnShot : base.ShotReaction;

    public override EnemyBombReaction CommonBombDamageReaction(EnemyBombContext context)
        => context.SelectedShot == TurtleReactions.Shot ? OwnBomb : base.CommonBombDamageReaction(context);

    /// <summary>
    /// True only when the reaction is that exact shared instance, compared by reference, and this
    /// occupant's definition also uses it.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction)
        => ReferenceEquals(reaction, TurtleReactions.Shot) &&
           Occupant.Definition.Shot == TurtleReactions.Shot;

    public override void RunMainAi(IEnemyAiFrame frame)
        => Species.RunBabyTurtleMainAi(Place, state, frame);

    public override void AdvanceTypedAnimation(EnemyAnimationCueContext context)
        => Species.AdvanceBabyTurtleTypedAnimation(Place, state, context);

    protected override void ReactToOwnTouch(EnemyTouchContext context)
        => Species.ReactToBabyTurtleTouch(context, state);
}
