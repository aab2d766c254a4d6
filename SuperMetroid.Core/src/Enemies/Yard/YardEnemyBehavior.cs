/*
 * Registers the Yard species, creates its entities, holds the room services its behavior uses, and
 * saves and restores itself in the state graph. Create wraps a YardEntity around this shared
 * instance. ApplyYardCue routes animation cues to ApplyYardCueCases, whose signal handler calls
 * back into YardSignals. The state-graph members write, visit and read the seven fields by name in
 * one fixed order, and __StateRegister describes this type and the types it reaches.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Crawlers;
using SuperMetroid.Core.Fx;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Yard;

internal sealed partial class YardEnemyBehavior
    : IEnemySpecies, IEnemySpawnFactory<YardSpawnSettings>, IEnemyEntityFactory, IStateGraphNode
{
    private readonly EnemyRoomBinding _room;
    private readonly EnemyTerrain _terrain;
    private readonly RoomEarthquake _earthquake;
    private readonly EnemyCollision _collision;
    private readonly EnemyAudioQueue _audio;
    private readonly YardKickTrackingDistance _kickDistance;

    /// <summary>
    /// Built on first use by YardSignals; it is not among the seven fields written to the state
    /// graph.
    /// </summary>
    private IdentityTable<YardCueKind, Func<YardEnemyState, AnimationPlayback<YardSegment>, AnimationContinuation<YardSegment>?>>? _yardSignals;

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } =
        [EnemyDefinitionId.Yard];

    /// <summary>
    /// Every entity created here shares this behavior instance and its services; per-Yard data
    /// lives in the entity.
    /// </summary>
    public EnemyOccupant Create(
        RoomEnemyOccupant occupant,
        YardSpawnSettings settings,
        RoomEnemyPlace place,
        EnemyCommonParticipation common)
    {
        return EnemyOccupant.Running(new YardEntity(this, occupant, place, common, settings));
    }

    /// <summary>
    /// Only kickDistance is checked for null here.
    /// </summary>
    internal YardEnemyBehavior(
        EnemyRoomBinding room,
        EnemyTerrain terrain,
        RoomEarthquake earthquake,
        EnemyCollision collision,
        EnemyAudioQueue audio,
        YardKickTrackingDistance kickDistance)
    {
        _audio = audio;
        _kickDistance = Ensure.NotNull(kickDistance);
        _room = room;
        _terrain = terrain;
        _earthquake = earthquake;
        _collision = collision;
    }

    /// <summary>
    /// Bundles the call's place, state and playback, plus this instance, so the static cue handlers
    /// can reach instance members such as YardSignals.
    /// </summary>
    private AnimationContinuation<YardSegment>? ApplyYardCue(
        RoomEnemyPlace place,
        YardEnemyState state,
        YardCue cue,
        AnimationPlayback<YardSegment> playing)
    {
        return cue.Match(ApplyYardCueCases,
            new ApplyYardCueContext(place, state, playing, this));
    }

    /// <summary>
    /// BeginTurn holds the Yard still, which makes RunYardMain skip movement and TurnYardAround
    /// return early. BeginHiding switches to hiding movement. At ShellClosedUpdateEnds, a hiding
    /// Yard always replays the current phase; any other Yard replays it only when the room random
    /// draw takes the decision, and the draw happens only for Yards that are not hiding.
    /// </summary>
    private IdentityTable<YardCueKind, Func<YardEnemyState, AnimationPlayback<YardSegment>, AnimationContinuation<YardSegment>?>> YardSignals =>
        _yardSignals ??= new(
            new Dictionary<YardCueKind, Func<YardEnemyState, AnimationPlayback<YardSegment>, AnimationContinuation<YardSegment>?>>
            {
                [YardCueKind.BeginTurn] = (state, _) =>
                {
                    state.Motion = YardMotion.HoldingStill;
                    return null;
                },
                [YardCueKind.BeginHiding] = (state, _) =>
                {
                    state.Motion = YardMotion.Hiding;
                    return null;
                },
                [YardCueKind.ShellClosedUpdateEnds] = (state, playing) =>
                {
                    if (state.Behavior == YardBehavior.Hiding ||
                        YardDecisions.HoldsShellClosedAgain.IsTakenBy(_room.Random.Generate()))
                    {
                        return HoldShellClosedAgain(playing);
                    }

                    return null;
                }
            });

    /// <summary>
    /// Continues the same animation from the start of its current phase.
    /// </summary>
    private static AnimationContinuation<YardSegment> HoldShellClosedAgain(AnimationPlayback<YardSegment> playing) =>
        new(playing.Animation, AnimationPlace.StartOf(playing.Place.Phase));

    private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
    {
        __StateWriteOwn(__writer);
    }

    /// <summary>
    /// The field count and order here must match the restore constructor's reads.
    /// </summary>
    private void __StateWriteOwn(IStateGraphWriter __writer)
    {
        __writer.Fields(7);
        __writer.Field(__StateField_0);
        __writer.Write(Definitions);
        __writer.Field(__StateField_1);
        __writer.Write(_room);
        __writer.Field(__StateField_2);
        __writer.Write(_terrain);
        __writer.Field(__StateField_3);
        __writer.Write(_earthquake);
        __writer.Field(__StateField_4);
        __writer.Write(_collision);
        __writer.Field(__StateField_5);
        __writer.Write(_audio);
        __writer.Field(__StateField_6);
        __writer.Write(_kickDistance);
    }

    /// <summary>
    /// Reports the same seven members as children, each tagged with its field.
    /// </summary>
    private void __StateVisitOwn(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_0, Definitions);
        __visitor.Child(__StateField_1, _room);
        __visitor.Child(__StateField_2, _terrain);
        __visitor.Child(__StateField_3, _earthquake);
        __visitor.Child(__StateField_4, _collision);
        __visitor.Child(__StateField_5, _audio);
        __visitor.Child(__StateField_6, _kickDistance);
    }

    private void __StateVisit(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn(__visitor);
    }

    /// <summary>
    /// Restore constructor: it reports the new object to the reader first, then reads the seven
    /// fields in the order they were written.
    /// </summary>
    [SetsRequiredMembers]
    private YardEnemyBehavior(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        __reader.Fields(7);
        __reader.Field(__StateField_0);
        Definitions = __reader.Read<IReadOnlyList<EnemyDefinitionId>>();
        __reader.Field(__StateField_1);
        _room = __reader.Read<EnemyRoomBinding>();
        __reader.Field(__StateField_2);
        _terrain = __reader.Read<EnemyTerrain>();
        __reader.Field(__StateField_3);
        _earthquake = __reader.Read<RoomEarthquake>();
        __reader.Field(__StateField_4);
        _collision = __reader.Read<EnemyCollision>();
        __reader.Field(__StateField_5);
        _audio = __reader.Read<EnemyAudioQueue>();
        __reader.Field(__StateField_6);
        _kickDistance = __reader.Read<YardKickTrackingDistance>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registration stops when Begin returns false. Otherwise it declares this node with its write,
    /// create and visit delegates, the enums and types its fields reach, and a catalog of the
    /// static ApplyYardCueCases and YardBounceSound.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(YardEnemyBehavior)))
        {
            return;
        }

        __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", []), static (IStateGraphWriter __writer, YardEnemyBehavior __value) => { __value.__StateWriteRestoreOrder(__writer); }, static (IStateGraphReader __reader) => new YardEnemyBehavior(__reader, default), static (YardEnemyBehavior __value, IStateGraphVisitor __visitor) => { __value.__StateVisit(__visitor); }, null);
        __registry.Enum<EnemyDefinitionId>(new StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId", []), false);
        __registry.Sequence<EnemyDefinitionId>();
        __registry.Enum<YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment", []), false);
        AnimationContinuation<YardSegment>.__StateRegister(__registry);
        YardCueCases<ApplyYardCueContext, AnimationContinuation<YardSegment>?>.__StateRegister(__registry);
        ApplyYardCueContext.__StateRegister(__registry);
        __registry.Enum<YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment", []), false);
        AnimationContinuation<YardSegment>.__StateRegister(__registry);
        YardCueCases<ApplyYardCueContext, AnimationContinuation<YardSegment>?>.__StateRegister(__registry);
        __registry.Catalog(
            typeof(YardEnemyBehavior),
            new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", []),
            new StateGraphCatalogMember[]
            {
                new StateGraphCatalogMember("ApplyYardCueCases", () => ApplyYardCueCases),
                new StateGraphCatalogMember("YardBounceSound", () => YardBounceSound)
            });
    }

    /// <summary>
    /// Field tags shared by the writer, visitor and reader; each name must match its member.
    /// </summary>
    private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "Definitions");

    private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_room");

    private static readonly StateGraphField __StateField_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_terrain");

    private static readonly StateGraphField __StateField_3 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_earthquake");

    private static readonly StateGraphField __StateField_4 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_collision");

    private static readonly StateGraphField __StateField_5 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_audio");

    private static readonly StateGraphField __StateField_6 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior", "_kickDistance");

    /// <summary>
    /// Marks this type in StateGraphCatalogInitializations when the class's static fields are
    /// initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(YardEnemyBehavior));

    private readonly partial record struct ApplyYardCueContext(
        RoomEnemyPlace Place,
        YardEnemyState State,
        AnimationPlayback<YardSegment> Playing,
        YardEnemyBehavior Owner) : IStateGraphNode
    {
        /// <summary>
        /// Writes the four values under the parenthesised argument field names, then again through
        /// __StateWriteOwn under the property names.
        /// </summary>
        private void __StateWriteRestoreOrder(IStateGraphWriter __writer)
        {
            __writer.Fields(4);
            __writer.Field(__StateArgumentField_0);
            __writer.Write(Place);
            __writer.Field(__StateArgumentField_1);
            __writer.Write(State);
            __writer.Field(__StateArgumentField_2);
            __writer.WriteValue(Playing);
            __writer.Field(__StateArgumentField_3);
            __writer.Write(Owner);
            __StateWriteOwn(__writer);
        }

        private void __StateWriteOwn(IStateGraphWriter __writer)
        {
            __writer.Fields(4);
            __writer.Field(__StateField_0);
            __writer.Write(Place);
            __writer.Field(__StateField_1);
            __writer.Write(State);
            __writer.Field(__StateField_2);
            __writer.WriteValue(Playing);
            __writer.Field(__StateField_3);
            __writer.Write(Owner);
        }

        /// <summary>
        /// Visits the four members as children, using the property-name tags.
        /// </summary>
        private void __StateVisitOwn(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_0, Place);
            __visitor.Child(__StateField_1, State);
            __visitor.Child(__StateField_2, Playing);
            __visitor.Child(__StateField_3, Owner);
        }

        private void __StateVisit(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn(__visitor);
        }

        void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        {
            __StateRegister(__registry);
        }

        /// <summary>
        /// Declares the context node and registers the YardSegment enum and the playback type it
        /// holds.
        /// </summary>
        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(ApplyYardCueContext)))
            {
                return;
            }

            __registry.Node(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", []), static (IStateGraphWriter __writer, ApplyYardCueContext __value) => { __value.__StateWriteRestoreOrder(__writer); }, static (IStateGraphReader __reader) => new ApplyYardCueContext(__reader, default), static (ApplyYardCueContext __value, IStateGraphVisitor __visitor) => { __value.__StateVisit(__visitor); }, null);
            __registry.Enum<YardSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Yard.YardSegment", []), false);
            AnimationPlayback<YardSegment>.__StateRegister(__registry);
        }

        private static readonly StateGraphField __StateField_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "Place");

        private static readonly StateGraphField __StateField_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "State");

        private static readonly StateGraphField __StateField_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "Playing");

        private static readonly StateGraphField __StateField_3 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "Owner");

        /// <summary>
        /// Tags for the constructor-argument copies written first by __StateWriteRestoreOrder.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_0 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "(Place)");

        private static readonly StateGraphField __StateArgumentField_1 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "(State)");

        private static readonly StateGraphField __StateArgumentField_2 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "(Playing)");

        private static readonly StateGraphField __StateArgumentField_3 = new StateGraphField("SuperMetroid.Core.Enemies.Yard.YardEnemyBehavior+ApplyYardCueContext", "(Owner)");
    }
}
