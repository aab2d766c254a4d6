/*
 * Keeps a Yard enemy's per-entity state, connects its entity to the species logic, and holds the
 * table of shell-kick speeds. YardEntity passes its Place and the same YardEnemyState object to
 * every YardEnemyBehavior call, so the AI, animation, touch and shot handlers all read and change
 * one shared state. Shots go through a shot reaction built on first use whose stage,
 * KickShellIntoAir, skips bombs and power bombs. Both classes save and restore themselves through
 * the state graph: the writer, the reader constructor and the registration must list fields in the
 * same order with matching counts and keys. YardKicks maps a whole horizontal speed to a capped
 * entry of the kick table.
 */
using System;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

/// <summary>
/// The per-entity state of a Yard, persisted through the state graph.
/// </summary>
public sealed partial class YardEnemyState : IStateGraphNode
{
    /// <summary>Missed probes after which the Yard falls.</summary>
    private const int MissedProbesBeforeFalling = 4;

    /// <summary>
    /// Only code in this assembly can create a fresh state; the initializers below start Motion at
    /// HoldingStill and the turn-suppression countdown as ended, and every other member keeps its
    /// default until something assigns it.
    /// </summary>
    internal YardEnemyState()
    {
    }

    /// <summary>
    /// Animation playback over Yard segments; it is written as a value and is also reported to
    /// visitors as a child node.
    /// </summary>
    internal AnimationPlayback<YardSegment> Playback { get; set; }

    public PixelVelocity<RoomPixels> CrawlingVelocity { get; internal set; }

    public HorizontalDirection AirborneFacingDirection { get; internal set; }

    internal YardSegment? HidingAnimation { get; set; }

    /// <summary>
    /// Changed only by MissedSurfaceTooOften and ResetMissedProbes, and by restore; despite its
    /// name it counts missed probes.
    /// </summary>
    private int ConsecutiveTurnCounter { get; set; }

    /// <summary>Counts one miss, returning whether the entity should fall.</summary>
    internal bool MissedSurfaceTooOften()
    {
        // Worked count: from 0, the first three calls return false (1, 2, 3) and the fourth
        // returns true (4 >= 4); later calls keep returning true until ResetMissedProbes sets it
        // back to 0.
        ConsecutiveTurnCounter++;
        return ConsecutiveTurnCounter >= MissedProbesBeforeFalling;
    }

    /// <summary>Clears the missed-probe count.</summary>
    internal void ResetMissedProbes() => ConsecutiveTurnCounter = 0;

    /// <summary>
    /// Derived from Motion on every read and not stored on its own, so it is saved and restored
    /// only through Motion.
    /// </summary>
    public YardMovement Movement => Motion.Movement;

    /// <summary>The aggregate motion state; <see cref="Movement"/> exposes its phase.</summary>
    internal YardMotion Motion
    {
        get;
        set;
    } = YardMotion.HoldingStill;

    /// <summary>
    /// A second YardDirection kept apart from Direction; both are saved, each under its own field
    /// key.
    /// </summary>
    public YardDirection Crawl { get; internal set; }

    /// <summary>Move vector while airborne.</summary>
    public SuperMetroid.Core.Spatial.FixedVector<RoomPixels> AirborneVelocity { get; internal set; }

    /// <summary>Passes left during which turns are suppressed.</summary>
    public UpdateCountdown TurnSuppressionPassesLeft { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>Whether turn suppression is still counting down.</summary>
    internal bool TurnsSuppressed => TurnSuppressionPassesLeft.IsRunning;

    /// <summary>Suppresses turns for the next sixteen passes.</summary>
    internal void SuppressTurns() => TurnSuppressionPassesLeft = UpdateCountdown.Lasting(YardMotionDefinitions.TurnSuppressionPasses);

    public SuperMetroid.Core.Spatial.SignedEightEight CrawlSpeed { get; internal set; }

    public YardDirection Direction { get; internal set; }

    /// <summary>
    /// The crawler surface orientation the Yard is on; saved as an enum like Crawl, Direction and
    /// Behavior.
    /// </summary>
    internal CrawlerSurfaceOrientation BlockSide { get; set; }

    public YardBehavior Behavior { get; internal set; }

    /// <summary>
    /// Restore order is just this class's own fields, because the class has no base-class state to
    /// write first.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Yard_YardEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Yard_YardEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Yard_YardEnemyState(IStateGraphWriter __writer)
    {
        // The count of 13 must equal both the Field/Write pairs below and the reader constructor's
        // Fields(13); any new member needs a matching write, read, field key and count change, in
        // the same position in each.
        __writer.Fields(13);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_0);
        __writer.WriteValue<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Yard.YardSegment>>(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_1);
        __writer.WriteValue<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>(CrawlingVelocity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_2);
        __writer.WriteEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(AirborneFacingDirection);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_3);
        // HidingAnimation is nullable, so the reader must read it back as YardSegment? to match.
        __writer.Write(HidingAnimation);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_4);
        __writer.WriteScalar(ConsecutiveTurnCounter);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_5);
        // Motion is written as a nested node, not as a scalar or enum, and is also one of the
        // visited children.
        __writer.Write(Motion);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_6);
        __writer.WriteEnum(Crawl);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_7);
        __writer.WriteValue(AirborneVelocity);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_8);
        __writer.Write(TurnSuppressionPassesLeft);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_9);
        __writer.WriteValue(CrawlSpeed);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_10);
        __writer.WriteEnum(Direction);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_11);
        __writer.WriteEnum(BlockSide);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_12);
        __writer.WriteEnum(Behavior);
    }

    /// <summary>
    /// Only Playback, Motion and TurnSuppressionPassesLeft are reported as children; the enum,
    /// scalar and plain value members are written but not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Yard_YardEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_0, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_5, Motion);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_8, TurnSuppressionPassesLeft);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Yard_YardEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Yard_YardEnemyState(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers tells the compiler this constructor sets all required members, so it can
    /// be called without an object initializer.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private YardEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Registers the new instance with the reader before any field is read; the reads that
        // follow must keep the writer's exact order and types.
        __reader.Created(this);
        __reader.Fields(13);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_0);
        Playback = __reader.Read<global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Yard.YardSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_1);
        CrawlingVelocity = __reader.Read<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_2);
        AirborneFacingDirection = __reader.ReadEnum<global::SuperMetroid.Core.Spatial.HorizontalDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_3);
        HidingAnimation = __reader.Read<global::SuperMetroid.Core.Enemies.Yard.YardSegment?>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_4);
        // Matches WriteScalar on the write side; a different numeric type here would not line up
        // with the saved value.
        ConsecutiveTurnCounter = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_5);
        Motion = __reader.Read<global::SuperMetroid.Core.Enemies.Yard.YardMotion>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_6);
        Crawl = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Yard.YardDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_7);
        AirborneVelocity = __reader.Read<global::SuperMetroid.Core.Spatial.FixedVector<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_8);
        TurnSuppressionPassesLeft = __reader.Read<global::SuperMetroid.Core.UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_9);
        CrawlSpeed = __reader.Read<global::SuperMetroid.Core.Spatial.SignedEightEight>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_10);
        Direction = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Yard.YardDirection>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_11);
        BlockSide = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceOrientation>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_12);
        Behavior = __reader.ReadEnum<global::SuperMetroid.Core.Enemies.Yard.YardBehavior>();
    }

    /// <summary>
    /// Explicit interface method that sends the instance's description to the static registration.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else is registered; otherwise the node, then each enum
        // and nested type its members use, is registered.
        if (!__registry.Begin(typeof(YardEnemyState))) return;
        // The name is a literal string, so it stays fixed if the class is moved or renamed unless
        // it is edited here too; the reader factory calls the private restore constructor.
        __registry.Node<global::SuperMetroid.Core.Enemies.Yard.YardEnemyState>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardEnemyState"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Yard_YardEnemyState(__writer); }, __reader => new global::SuperMetroid.Core.Enemies.Yard.YardEnemyState(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Yard_YardEnemyState(__visitor); });
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment"), false);
        // Generic member types register themselves through their own static methods, closed over
        // the exact type arguments used here.
        global::SuperMetroid.Core.Animation.AnimationPlayback<global::SuperMetroid.Core.Enemies.Yard.YardSegment>.__StateRegister(__registry);
        global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Spatial.HorizontalDirection>(new StateGraphName("SuperMetroid.Core.Spatial.HorizontalDirection"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardDirection>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardDirection"), false);
        global::SuperMetroid.Core.Spatial.FixedVector<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceOrientation>(new StateGraphName("SuperMetroid.Core.Enemies.Crawlers.CrawlerSurfaceOrientation"), false);
        __registry.Enum<global::SuperMetroid.Core.Enemies.Yard.YardBehavior>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardBehavior"), false);
    }
    /// <summary>
    /// Each key pairs the type name with a member name; the writer, the reader and the visitor
    /// share these keys.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "CrawlingVelocity");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "AirborneFacingDirection");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_3 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "HidingAnimation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_4 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "ConsecutiveTurnCounter");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_5 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "Motion");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_6 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "Crawl");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_7 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "AirborneVelocity");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_8 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "TurnSuppressionPassesLeft");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_9 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "CrawlSpeed");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_10 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "Direction");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_11 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "BlockSide");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEnemyState_12 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyState", "Behavior");
}

/// <summary>
/// The Yard's entity: runs its main AI and typed animation through its species, and owns its
/// touch and shot reactions.
/// </summary>
internal sealed partial class YardEntity : CommonParticipationEnemyEntity, IEnemyAi, IEnemyTypedAnimation, IEnemyPrivateShotReaction, IStateGraphNode
{
    /// <summary>
    /// Not readonly, but it is saved as a constructor argument and visited as a child.
    /// </summary>
    private YardEnemyBehavior species;
    /// <summary>
    /// Cache for the shot reaction built by OwnYardShotReaction; no write or visit step saves it,
    /// so after a restore it is null and is rebuilt on first use.
    /// </summary>
    private EnemyShotReaction? ownShotReaction;
    /// <summary>
    /// One state object handed to every species call, so all handlers work on the same data.
    /// </summary>
    private readonly YardEnemyState state;

    /// <summary>
    /// Takes an existing state; the internal constructor below builds one from the settings and
    /// place.
    /// </summary>
    public YardEntity(YardEnemyBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, YardSpawnSettings settings, YardEnemyState state)
        : base(occupant, place, common)
    {
        this.species = species;
        Settings = settings;
        this.state = state;
    }

    /// <summary>The recipe factory's construction: the Yard's own settings and initialized state.</summary>
    internal YardEntity(YardEnemyBehavior species, RoomEnemyOccupant occupant, RoomEnemyPlace place,
        EnemyCommonParticipation common, YardSpawnSettings settings)
        : this(species, occupant, place, common, settings, YardEnemyBehavior.InitializeYard(settings, place))
    {
    }

    /// <summary>
    /// Built on first read and cached; its stage delegate is bound to this entity's
    /// KickShellIntoAir, and the Method registration below makes that delegate nameable in the
    /// state graph.
    /// </summary>
    private EnemyShotReaction OwnYardShotReaction =>
        ownShotReaction ?? (ownShotReaction = YardEnemyBehavior.YardShotReaction(new EnemyShotStage(KickShellIntoAir)));

    internal YardSpawnSettings Settings { get; }

    /// <summary>
    /// Returns false without touching state for power bombs and bombs; for every other family it
    /// asks the species to resolve the launch and returns true.
    /// </summary>
    internal bool KickShellIntoAir(in EnemyShotContext c)
    {
        // Power bombs and bombs do not kick the shell.
        SuperMetroid.Core.Progression.SamusProjectileFamily __yardFamily = c.Family;
        // For example, a Bomb hit returns false at once, while any family other than PowerBomb or
        // Bomb reaches the launch call.
        if (__yardFamily == SuperMetroid.Core.Progression.SamusProjectileFamily.PowerBomb
            || __yardFamily == SuperMetroid.Core.Progression.SamusProjectileFamily.Bomb)
        {
            return false;
        }
        // The species works out the launch from the hit enemy, the shared state and Samus.
        species.ResolveYardBeamLaunch(c.Enemy, state, c.Samus);
        return true;
    }

    /// <summary>
    /// Sends the frame on together with the entity's Place and the shared state.
    /// </summary>
    public void RunMainAi(IEnemyAiFrame frame) => species.RunYardMainAi(Place, state, frame);

    public void AdvanceTypedAnimation(EnemyAnimationCueContext context) =>
        species.AdvanceYardTypedAnimation(Place, state);

    /// <summary>
    /// True when the occupant's definition uses the Yard's own touch reaction; otherwise the base
    /// class decides.
    /// </summary>
    public override bool ReactsToTouch => Occupant.Definition.Touch == YardReactions.Touch || base.ReactsToTouch;

    public override void ReactToTouch(EnemyTouchContext context)
    {
        // Uses the same test as ReactsToTouch, so the Yard handler runs only for definitions that
        // use YardReactions.Touch, and every other definition falls back to the base handler.
        if (Occupant.Definition.Touch == YardReactions.Touch) species.ReactToYardTouch(Occupant, Settings, context, state);
        else base.ReactToTouch(context);
    }

    /// <summary>
    /// Hands out the cached Yard reaction only when the definition's shot reaction is
    /// YardReactions.Shot; otherwise the base reaction is used.
    /// </summary>
    public override EnemyShotReaction ShotReaction =>
        Occupant.Definition.Shot == YardReactions.Shot ? OwnYardShotReaction : base.ShotReaction;

    /// <summary>
    /// Reference identity: only that exact reaction instance counts as owned, not an equal copy.
    /// </summary>
    public bool OwnsPrivateShotReaction(EnemyReaction reaction) => ReferenceEquals(reaction, YardReactions.Shot);

    /// <summary>
    /// Writes the six arguments of the public constructor in its parameter order, taking occupant,
    /// place and common from base-class helpers, then this class's own fields, then the base
    /// class's own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Yard_YardEntity(IStateGraphWriter __writer)
    {
        __writer.Fields(6);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_0);
        __writer.Write(species);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_1);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_0());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_2);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_1());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_3);
        __writer.Write(__StateArgument_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity_2());
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_4);
        __writer.Write(Settings);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_5);
        __writer.Write(state);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Yard_YardEntity(__writer);
        // Base-class fields come after this class's fields, so a reader has to take them in that
        // order.
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Yard_YardEntity(IStateGraphWriter __writer)
    {
        // No fields of its own beyond the constructor arguments; the lazily built shot reaction is
        // left out.
        __writer.Fields(0);
    }

    /// <summary>
    /// Settings, state and species are reported as children; occupant, place and common come in
    /// through the base-class visit.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Yard_YardEntity(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_0, Settings);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_1, state);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_2, species);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Yard_YardEntity(IStateGraphVisitor __visitor)
    {
        // The base class is visited before this class's own children.
        __StateVisit_SuperMetroid_Core_Enemies_CommonParticipationEnemyEntity(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Yard_YardEntity(__visitor);
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(YardEntity))) return;
        // Same pattern as the state's registration: a literal name, a writer lambda, a reader
        // factory and a visitor lambda.
        __registry.Node<global::SuperMetroid.Core.Enemies.Yard.YardEntity>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardEntity"), (__writer, __value) => { __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Yard_YardEntity(__writer); }, __reader => new global::SuperMetroid.Core.Enemies.Yard.YardEntity(__reader, default), (__value, __visitor) => { __value.__StateVisit_SuperMetroid_Core_Enemies_Yard_YardEntity(__visitor); });
        // Maps a literal method name to a factory that rebinds KickShellIntoAir to a given
        // YardEntity; for any other target the factory returns null.
        __registry.Method<EnemyShotStage>("SuperMetroid.Core.Enemies.Yard.YardEntity::KickShellIntoAir(SuperMetroid.Core.Enemies.EnemyShotContext)", __target => __target is global::SuperMetroid.Core.Enemies.Yard.YardEntity __entity ? new EnemyShotStage(__entity.KickShellIntoAir) : null!);
    }
    /// <summary>
    /// Keys for visited members; the argument keys below put the name in parentheses to keep
    /// constructor-argument fields apart from member fields.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "Settings");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "state");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Yard_YardEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "species");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(species)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(occupant)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(place)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_3 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(common)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_4 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(settings)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Yard_YardEntity_5 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEntity", "(state)");
}

/// <summary>
/// The shell-kick speed menu: sixteen horizontal speeds, indexed by whole speed and capped at
/// <see cref="FastestKickSpeed"/>.
/// </summary>
public static partial class YardKickDefinitions
{
    /// <summary>
    /// The last valid index of the 16-entry Kicks table, so the capped index always stays in range.
    /// </summary>
    internal const int FastestKickSpeed = 15;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(YardKickDefinitions))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Yard.YardKickDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardKickDefinitions"));
        __registry.Array<global::SuperMetroid.Core.Spatial.SignedSixteenSixteen>();
        __registry.Array<global::SuperMetroid.Core.Spatial.SignedSixteenSixteen>();
        // Makes Kicks reachable in the state graph under the catalog name "Kicks" through a lambda
        // that reads the static array.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Yard.YardKickDefinitions), new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardKickDefinitions"), new StateGraphCatalogMember("Kicks", () => global::SuperMetroid.Core.Enemies.Yard.YardKickDefinitions.Kicks));
    }

    /// <summary>
    /// Indexed by whole horizontal speed; every entry is built from a negative argument, running
    /// from FromWholePixels(-3) at index 0 to FromWholePixels(-8) at index 15.
    /// </summary>
    internal static readonly SuperMetroid.Core.Spatial.SignedSixteenSixteen[] Kicks =
    [
        SignedSixteenSixteen.FromWholePixels(-3),
        SignedSixteenSixteen.FromPixelFraction(-19, 8),
        SignedSixteenSixteen.FromPixelFraction(-11, 4),
        SignedSixteenSixteen.FromWholePixels(-4),
        SignedSixteenSixteen.FromPixelFraction(-27, 8),
        SignedSixteenSixteen.FromPixelFraction(-15, 4),
        SignedSixteenSixteen.FromWholePixels(-5),
        SignedSixteenSixteen.FromPixelFraction(-35, 8),
        SignedSixteenSixteen.FromPixelFraction(-19, 4),
        SignedSixteenSixteen.FromWholePixels(-6),
        SignedSixteenSixteen.FromPixelFraction(-43, 8),
        SignedSixteenSixteen.FromPixelFraction(-23, 4),
        SignedSixteenSixteen.FromWholePixels(-7),
        SignedSixteenSixteen.FromPixelFraction(-51, 8),
        SignedSixteenSixteen.FromPixelFraction(-27, 4),
        SignedSixteenSixteen.FromWholePixels(-8)
    ];

    /// <summary>
    /// Runs Mark for this type when the static fields are initialized; the stored flag is never
    /// read here.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(YardKickDefinitions));
}

public static partial class YardKicks
{
    /// <summary>
    /// Math.Min caps only the top: a speed of 20 uses index 15 and gives FromWholePixels(-8), and 0
    /// gives FromWholePixels(-3); a negative speed is not clamped and throws
    /// IndexOutOfRangeException, so callers must pass zero or more.
    /// </summary>
    public static SignedSixteenSixteen ForHorizontalSpeed(int wholeSpeed) =>
        YardKickDefinitions.Kicks[Math.Min(wholeSpeed, YardKickDefinitions.FastestKickSpeed)];

    /// <summary>
    /// Registers only a name for this static class; the table itself is catalogued by
    /// YardKickDefinitions.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(YardKicks))) return;
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.Yard.YardKicks), new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardKicks"));
    }
}
