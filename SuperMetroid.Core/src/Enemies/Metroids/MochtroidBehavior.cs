/*
 * Drives an enemy that homes in on Samus and, once it touches her, clings to her and drains her
 * energy. Each AI frame, RunMochtroidMain dispatches on the movement mode left behind by touch
 * handling. Free flight builds velocity toward Samus under a speed cap and zeroes an axis when
 * terrain movement returns true. Attached flight steps one pixel per axis toward her.
 * ResolveMochtroidTouch sets the attached mode again on every touch and counts down the drain
 * period; it either hurts Samus directly or hands off to ordinary touch resolution while her body
 * attack is active. The remaining members save and restore the behavior's shared services through
 * the state graph.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Metroids;

internal sealed partial class MochtroidBehavior
    : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings>, IEnemyEntityFactory, IStateGraphNode
{
    /// <summary>
    /// These services are shared by every Mochtroid this behavior drives; per-enemy values arrive
    /// separately as a MochtroidEnemyState argument.
    /// </summary>
    private readonly EnemyTerrain _terrain;
    private readonly EnemyAudioQueue _audio;
    private readonly EnemyFrameContext _frameContext;
    private readonly EnemyCollision _collision;

    internal MochtroidBehavior(
        EnemyTerrain terrain,
        EnemyAudioQueue audio,
        EnemyFrameContext frameContext,
        EnemyCollision collision)
    {
        _terrain = terrain;
        _audio = audio;
        _frameContext = frameContext;
        _collision = collision;
    }

    /// <summary>
    /// Only the Mochtroid definition maps to this behavior; the list is also saved and restored as
    /// state field 0.
    /// </summary>
    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Mochtroid];

    /// <summary>
    /// Wraps each spawned occupant in a running MochtroidEntity holding this behavior, so entity
    /// callbacks come back into the methods below; the spawn settings are not used here.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        EnemySpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common) =>
        EnemyOccupant.Running(new MochtroidEntity(this, occupant, place, common));

    /// <summary>
    /// A single shot reaction object shared by all Mochtroids, exposed to the state graph by name
    /// through the catalog entry in __StateRegister.
    /// </summary>
    internal static EnemyShotReaction MochtroidShotReaction { get; } = new();

    /// <summary>
    /// Puts the enemy in front of Samus, starts it detached and begins the free-flight animation.
    /// </summary>
    internal static MochtroidEnemyState InitializeMochtroid(RoomEnemyPlace place)
    {
        place.Stacking = EnemyStacking.InFrontOfSamus;
        var state = new MochtroidEnemyState { MovementMode = MochtroidMovementMode.NotTouchingSamus };
        SetMochtroidAnimation(place, state, MochtroidSegment.FreeFlight);
        return state;
    }

    /// <summary>
    /// Built on first use and then reused; it maps each movement mode to its flight routine.
    /// </summary>
    private IdentityTable<MochtroidMovementMode, Action<RoomEnemyPlace, SamusState, RoomLevelData, MochtroidEnemyState>>?
        _runMochtroidMainForMochtroidMovementMode;

    private IdentityTable<MochtroidMovementMode, Action<RoomEnemyPlace, SamusState, RoomLevelData, MochtroidEnemyState>>
        RunMochtroidMainForMochtroidMovementMode =>
        _runMochtroidMainForMochtroidMovementMode ??= new(new Dictionary<MochtroidMovementMode, Action<RoomEnemyPlace, SamusState, RoomLevelData, MochtroidEnemyState>>
        {
            [MochtroidMovementMode.NotTouchingSamus] = (place, samus, level, state) =>
                RunMochtroidFreeFlight(place, state, samus, level),
            [MochtroidMovementMode.TouchingSamus] = (place, samus, level, state) =>
                RunMochtroidAttachedFlight(place, state, samus, level),
        });

    private void RunMochtroidMain(
        RoomEnemyPlace place,
        MochtroidEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        // The mode is read and then reset before dispatch. Attached flight therefore runs only
        // when a touch has set TouchingSamus since the last run; without a new touch, the
        // following run flies free.
        var movementMode = state.MovementMode;
        state.MovementMode = MochtroidMovementMode.NotTouchingSamus;
        RunMochtroidMainForMochtroidMovementMode[movementMode](place, samus, level, state);
    }

    private void RunMochtroidFreeFlight(
        RoomEnemyPlace place,
        MochtroidEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        // Vertical goes before horizontal, and distances use whole pixels only. The homing pull is
        // subtracted from the kept velocity, so speed builds up over frames instead of being set
        // outright.
        var verticalDistance = place.Position.Y.Whole - samus.Position.Y.Whole;
        // Whatever the pull, the result is bounded in magnitude by FastestFlight, three whole
        // pixels.
        var verticalVelocity = ClampMochtroidVelocity(
            state.Velocity.Y - EnemyMath.HomingPull(verticalDistance));
        // Velocity is stored before the move so that a true result from the terrain call can
        // overwrite just this axis with zero, leaving the other axis's speed intact.
        StoreMochtroidYVelocity(state, verticalVelocity);
        if (_terrain.MoveEnemyVertically(level, place, verticalVelocity))
            StoreMochtroidYVelocity(state, SignedSixteenSixteen.Zero);

        var horizontalDistance = place.Position.X.Whole - samus.Position.X.Whole;
        var horizontalVelocity = ClampMochtroidVelocity(
            state.Velocity.X - EnemyMath.HomingPull(horizontalDistance));
        StoreMochtroidXVelocity(state, horizontalVelocity);
        // Horizontal movement uses the terrain variant that ignores non-square slopes; a true
        // result zeroes only the X velocity.
        if (_terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontalVelocity))
            StoreMochtroidXVelocity(state, SignedSixteenSixteen.Zero);
        // Requested on every free-flight frame, which switches back from the attached animation
        // after detaching; StartUnlessPlaying receives the current playback and so can leave a
        // matching one running.
        SetMochtroidAnimation(place, state, MochtroidSegment.FreeFlight);
    }

    /// <summary>
    /// Keeps a velocity component within FastestFlight of zero in both directions.
    /// </summary>
    private static SignedSixteenSixteen ClampMochtroidVelocity(SignedSixteenSixteen velocity) =>
        EnemyMath.LimitedEitherWay(velocity, MochtroidBehaviorDefinitions.FastestFlight);

    private void RunMochtroidAttachedFlight(
        RoomEnemyPlace place,
        MochtroidEnemyState state,
        SamusState samus,
        RoomLevelData level)
    {
        // While attached, speed does not build up: each axis moves exactly AttachedSpeed (one
        // whole pixel) toward Samus, or not at all when the whole-pixel positions match. Example:
        // enemy X 120 and Samus X 100 gives Left, so it steps one pixel left per frame until X
        // reaches 100.
        var horizontal = place.Position.X.Whole == samus.Position.X.Whole
            ? SignedSixteenSixteen.Zero
            : MochtroidBehaviorDefinitions.AttachedSpeed.Toward(
                place.Position.X.Whole > samus.Position.X.Whole
                    ? HorizontalDirection.Left
                    : HorizontalDirection.Right);
        // Stored so that free flight after detaching starts from this one-pixel velocity rather
        // than from older speed. Unlike free flight, the terrain result is ignored here, and
        // horizontal moves before vertical.
        StoreMochtroidXVelocity(state, horizontal);
        _terrain.MoveEnemyHorizontallyIgnoringNonSquareSlopes(level, place, horizontal);
        var vertical = place.Position.Y.Whole == samus.Position.Y.Whole
            ? SignedSixteenSixteen.Zero
            : MochtroidBehaviorDefinitions.AttachedSpeed.Toward(
                place.Position.Y.Whole > samus.Position.Y.Whole
                    ? VerticalDirection.Up
                    : VerticalDirection.Down);
        StoreMochtroidYVelocity(state, vertical);
        _terrain.MoveEnemyVertically(level, place, vertical);
    }

    /// <summary>
    /// Replaces only the X component, keeping Y as it was.
    /// </summary>
    private static void StoreMochtroidXVelocity(
        MochtroidEnemyState state,
        SignedSixteenSixteen velocity) =>
        state.Velocity = state.Velocity.WithX(velocity);

    /// <summary>
    /// Replaces only the Y component, keeping X as it was.
    /// </summary>
    private static void StoreMochtroidYVelocity(
        MochtroidEnemyState state,
        SignedSixteenSixteen velocity) =>
        state.Velocity = state.Velocity.WithY(velocity);

    internal static void SetMochtroidAnimation(
        RoomEnemyPlace place,
        MochtroidEnemyState state,
        MochtroidSegment segment)
    {
        // The playback is replaced by the returned value; the starting animation is looked up from
        // the requested segment.
        state.Playback = EnemyAnimationPlayback.StartUnlessPlaying(
            place,
            state.Playback,
            MochtroidAnimations.StartingWith(segment));
    }

    /// <summary>
    /// Runs on each touch. It sets the mode so the next AI run uses attached flight, shows the
    /// attached animation, and steps the drain countdown on every touch, including body-attack
    /// touches.
    /// </summary>
    private void ResolveMochtroidTouch(
        RoomEnemyOccupant mochtroid,
        MochtroidEnemyState state,
        SamusState samus,
        PseudoScrewCharge pseudoScrew)
    {
        var place = mochtroid.Place;
        state.MovementMode = MochtroidMovementMode.TouchingSamus;
        SetMochtroidAnimation(place, state, MochtroidSegment.Attached);
        state.DrainPeriod.Step();

        // A nonzero BodyAttack skips the drain branch and goes straight to ordinary touch
        // resolution below.
        var damaged = samus.HorizontalSpeed.BodyAttack != 0;
        if (!damaged)
        {
            // The sound follows the shared Metroid cadence on the enemy pass count and is queued
            // only while Samus has at least 30 health. Below that, the drain still hurts her but
            // makes no sound.
            if (MetroidCadenceDefinitions.DrainSound.IsDue(_frameContext.EnemyPassCount)
                && samus.Health >= 30)
            {
                _audio.QueueEnemySound((SoundEffectId)RoomSound.IncrementalEnergy, SoundRequestPriority.Normal);
            }
            // When the countdown runs out, it is refilled for AttachedDrainPeriod (80) and this
            // touch becomes a hit, so a Mochtroid that stays attached hurts Samus once per period
            // rather than on every touch.
            if (state.DrainPeriod.IsOver)
            {
                state.DrainPeriod = UpdateCountdown
                    .Lasting(MochtroidBehaviorDefinitions.AttachedDrainPeriod);
                damaged = true;
            }
        }

        if (damaged)
        {
            // Checked again because damaged is true on two paths. A drain hit applies the
            // definition's Damage directly; a body-attack touch takes the ordinary collision path
            // with its death animation.
            if (samus.HorizontalSpeed.BodyAttack == 0)
                SamusSuitDamage.Hurt(samus, mochtroid.Definition.Damage);
            else
                _collision.ResolveOrdinaryTouch(mochtroid, samus, pseudoScrew, TouchDeathAnimation.Play);
            // Both paths clear Samus's hurt timers after the hit.
            samus.ClearHurtTimers();
        }
    }

    /// <summary>
    /// Advances the current playback without sound, reading and writing it through the state's
    /// Playback property.
    /// </summary>
    internal static void AdvanceMochtroidTypedAnimation(
        RoomEnemyPlace place,
        MochtroidEnemyState mochtroidEnemyState) =>
        EnemyAnimationPlayback.AdvanceSilently(
            place,
            mochtroidEnemyState,
            MochtroidAnimations.Segments,
            state => state.Playback,
            (state, playback) => state.Playback = playback);

    /// <summary>
    /// Passes the AI frame's Samus and level into RunMochtroidMain.
    /// </summary>
    internal void RunMochtroidMainAi(
        RoomEnemyPlace place,
        MochtroidEnemyState mochtroidEnemyState,
        IEnemyAiFrame frame) =>
        RunMochtroidMain(place, mochtroidEnemyState, frame.Samus, frame.Level);

    /// <summary>
    /// Unpacks the touch context into the occupant, Samus and pseudo screw charge that
    /// ResolveMochtroidTouch needs.
    /// </summary>
    internal void ReactToMochtroidTouch(
        EnemyTouchContext context,
        MochtroidEnemyState mochtroidEnemyState) =>
        ResolveMochtroidTouch(
            context.Occupant,
            mochtroidEnemyState,
            context.Samus,
            context.PseudoScrew);

    /// <summary>
    /// Restore constructor for the state graph. It reads the five fields in the same order
    /// __StateWriteOwn writes them, so the two lists must change together; Created(this) registers
    /// the instance before any field is read.
    /// </summary>
    [SetsRequiredMembers]
    MochtroidBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_0);
        Definitions = __reader.Read<IReadOnlyList<EnemyDefinitionId>>();
        __reader.Field(__StateField_1);
        _terrain = __reader.Read<EnemyTerrain>();
        __reader.Field(__StateField_2);
        _audio = __reader.Read<EnemyAudioQueue>();
        __reader.Field(__StateField_3);
        _frameContext = __reader.Read<EnemyFrameContext>();
        __reader.Field(__StateField_4);
        _collision = __reader.Read<EnemyCollision>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    void __StateWriteRestoreOrder(IStateGraphWriter __writer)
    {
        __StateWriteOwn(__writer);
    }

    void __StateWriteOwn(IStateGraphWriter __writer)
    {
        __writer.Fields(5);
        __writer.Field(__StateField_0);
        __writer.Write(Definitions);
        __writer.Field(__StateField_1);
        __writer.Write(_terrain);
        __writer.Field(__StateField_2);
        __writer.Write(_audio);
        __writer.Field(__StateField_3);
        __writer.Write(_frameContext);
        __writer.Field(__StateField_4);
        __writer.Write(_collision);
    }

    /// <summary>
    /// Visits all five fields as children, including the definition list.
    /// </summary>
    void __StateVisitOwn(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_0, Definitions);
        __visitor.Child(__StateField_1, _terrain);
        __visitor.Child(__StateField_2, _audio);
        __visitor.Child(__StateField_3, _frameContext);
        __visitor.Child(__StateField_4, _collision);
    }

    void __StateVisit(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn(__visitor);
    }

    /// <summary>
    /// Begin returns false for a type already registered, which ends the call early. Otherwise it
    /// registers the node's writer, reader and visitor, the enum and sequence types Definitions
    /// needs, and the catalog entry that names the shared shot reaction.
    /// </summary>
    internal static void __StateRegister(
        IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MochtroidBehavior))) return;
        __registry.Node(
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior"),
            static (IStateGraphWriter __writer,
                MochtroidBehavior __value) =>
                __value.__StateWriteRestoreOrder(__writer),
            static (IStateGraphReader __reader) => new MochtroidBehavior(
                __reader, default),
            static (MochtroidBehavior __value,
                IStateGraphVisitor __visitor) =>
                __value.__StateVisit(__visitor));
        __registry.Enum<EnemyDefinitionId>(
            new("SuperMetroid.Core.Enemies.EnemyDefinitionId"));
        __registry.Sequence<EnemyDefinitionId>();
        __registry.Catalog(
            typeof(MochtroidBehavior),
            new("SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior"),
            new StateGraphCatalogMember[]
            {
                new("MochtroidShotReaction", () => MochtroidShotReaction),
            });
    }

    /// <summary>
    /// Each key pairs the full type name with the member name, identifying that field in saved
    /// state.
    /// </summary>
    static readonly StateGraphField __StateField_0 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior", "Definitions");
    static readonly StateGraphField __StateField_1 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior", "_terrain");
    static readonly StateGraphField __StateField_2 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior", "_audio");
    static readonly StateGraphField __StateField_3 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior", "_frameContext");
    static readonly StateGraphField __StateField_4 = new(
        "SuperMetroid.Core.Enemies.Metroids.MochtroidBehavior", "_collision");
    /// <summary>
    /// Evaluated during the type's static initialization, marking its catalog as initialized.
    /// </summary>
    static readonly bool __StateCatalogInitialized =
        StateGraphCatalogInitializations.Mark(typeof(MochtroidBehavior));
}
