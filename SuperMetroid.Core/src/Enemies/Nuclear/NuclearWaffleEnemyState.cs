/*
 * Holds the mutable data of one Nuclear Waffle: head action, waiting countdown, sweep angle, base
 * position, head turn state, sprite graphics, and two fixed tables of links to its projectiles and
 * effect sprites. It also lets the state graph save, walk and rebuild that data. RestartTurns puts
 * the head and every linked actor back to the first turn state together. Saving writes nine named
 * fields in a fixed order, and the reading constructor consumes them in that same order, so the
 * writer, the reader and the field table must change together. __StateRegister ties these paths to
 * the type's graph name and registers the enum, animation, position and link types the fields use.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Nuclear;

/// <summary>
/// Mutable state one Nuclear Waffle contributes to the level enemy-processing graph.
/// </summary>
public sealed partial class NuclearWaffleEnemyState : IStateGraphNode
{
    /// <summary>
    /// Sets only Action. ProjectileLinks and SpriteLinks are required and must come from the
    /// caller's object initializer. Playback, SweepAngle, Origin, HeadOrientationState and Graphics
    /// keep their types' default values until other code assigns them.
    /// </summary>
    internal NuclearWaffleEnemyState(NuclearWaffleAction action)
    {
        Action = action;
    }

    /// <summary>
    /// Animation playback over NuclearWaffleSegment values, reachable only from internal code; the
    /// constructor does not set it.
    /// </summary>
    internal AnimationPlayback<NuclearWaffleSegment> Playback { get; set; }

    /// <summary>
    /// Gets the current head action.
    /// </summary>
    public NuclearWaffleAction Action { get; internal set; }

    /// <summary>
    /// Gets the remaining head waiting time.
    /// </summary>
    public UpdateCountdown WaitingTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Gets the head sweep angle.
    /// </summary>
    public NuclearWaffleSweepAngle SweepAngle { get; internal set; }

    /// <summary>
    /// Gets the whole-step part of <see cref="SweepAngle"/>.
    /// </summary>
    public NuclearWaffleSweepAngle CurrentAngle => SweepAngle.WholeStep;

    /// <summary>
    /// Gets the base position.
    /// </summary>
    public Position16<RoomPixels> Origin { get; internal set; }

    /// <summary>
    /// Gets the current head orientation turn state.
    /// </summary>
    public NuclearWaffleTurnState HeadOrientationState { get; internal set; }

    /// <summary>
    /// Gets the current sprite graphics.
    /// </summary>
    public SpriteGraphics Graphics { get; internal set; }

    /// <summary>
    /// Gets the fixed projectile link table in spawn order.
    /// </summary>
    public required IReadOnlyList<NuclearWaffleLink<EnemyProjectile>> ProjectileLinks { get; init; }

    /// <summary>
    /// Gets the fixed sprite link table in spawn order.
    /// </summary>
    public required IReadOnlyList<NuclearWaffleLink<RoomEffectActor>> SpriteLinks { get; init; }

    /// <summary>
    /// Sets the head and every projectile and sprite link back to BeforeTurns in one pass. The link
    /// lists themselves never change; only each link's TurnState does. With empty link tables, only
    /// the head is reset.
    /// </summary>
    internal void RestartTurns()
    {
        HeadOrientationState = NuclearWaffleTurnState.BeforeTurns;
        foreach (var link in ProjectileLinks)
        {
            link.TurnState = NuclearWaffleTurnState.BeforeTurns;
        }

        foreach (var link in SpriteLinks)
        {
            link.TurnState = NuclearWaffleTurnState.BeforeTurns;
        }
    }

    /// <summary>
    /// The registered writer lambda enters here; this type writes only its own fields, so its
    /// restore order is just the own-field write.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(IStateGraphWriter __writer)
    {
        // Declares nine fields up front, and each Field marker below is followed by exactly one
        // value. The order is Playback, Action, WaitingTimer, SweepAngle, Origin,
        // HeadOrientationState, Graphics, ProjectileLinks, SpriteLinks, which is the order the
        // reading constructor expects. Adding a property means raising this count and adding a
        // matching step in both places.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_0);
        // Playback, SweepAngle, Origin and Graphics go through WriteValue, the two enums through
        // WriteEnum, and the timer and both link lists through Write.
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_1);
        __writer.WriteEnum(Action);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_2);
        __writer.Write(WaitingTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_3);
        __writer.WriteValue(SweepAngle);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_4);
        __writer.WriteValue(Origin);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_5);
        __writer.WriteEnum(HeadOrientationState);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_6);
        __writer.WriteValue(Graphics);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_7);
        // The link lists are written as sequences of link nodes, matching the Sequence
        // registrations in __StateRegister.
        __writer.Write(ProjectileLinks);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_8);
        __writer.Write(SpriteLinks);
    }

    /// <summary>
    /// Hands the visitor only Playback, WaitingTimer, Graphics and the two link lists; Action,
    /// HeadOrientationState, SweepAngle and Origin are not reported as children.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_0, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_2, WaitingTimer);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_6, Graphics);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_7, ProjectileLinks);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_8, SpriteLinks);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(__visitor);
    }

    /// <summary>
    /// SetsRequiredMembers lets this private constructor count as setting the required
    /// ProjectileLinks and SpriteLinks without an object initializer, since it assigns both from
    /// the reader.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private NuclearWaffleEnemyState(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is given to the reader before any field is read, so the reader already
        // holds it while the nested values below are rebuilt.
        __reader.Created(this);
        // Must agree with the nine fields written by __StateWriteOwn; each Field call names the
        // next expected field before its value is read back.
        __reader.Fields(9);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_0);
        Playback = __reader.Read<AnimationPlayback<NuclearWaffleSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_1);
        Action = __reader.ReadEnum<NuclearWaffleAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_2);
        WaitingTimer = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_3);
        SweepAngle = __reader.Read<NuclearWaffleSweepAngle>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_4);
        Origin = __reader.Read<Position16<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_5);
        HeadOrientationState = __reader.ReadEnum<NuclearWaffleTurnState>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_6);
        Graphics = __reader.Read<SpriteGraphics>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_7);
        ProjectileLinks = __reader.Read<IReadOnlyList<NuclearWaffleLink<EnemyProjectile>>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_8);
        SpriteLinks = __reader.Read<IReadOnlyList<NuclearWaffleLink<RoomEffectActor>>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, the method stops before registering anything, so the node and
        // its dependencies are registered only on a call where Begin returns true.
        if (!__registry.Begin(typeof(NuclearWaffleEnemyState)))
        {
            return;
        }
        // Registers the node under its full type name with no type arguments, plus three
        // callbacks. Writing goes through the restore-order method, reading through the private
        // constructor with a default StateGraphRestore, and visiting through __StateVisit.
        __registry.Node<NuclearWaffleEnemyState>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", global::System.Array.Empty<global::System.Type>()), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(__writer);
        }, (__reader) =>
        {
            return new global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState(__reader, default);
        }, (value, visitor) =>
        {
            value.__StateVisit_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState(visitor);
        }, default);
        // Next come the types the fields use: the segment enum and the playback over it, the
        // action enum, the room-pixel position, and the turn enum. Each link type is followed by a
        // sequence of it, one for each list.
        __registry.Enum<NuclearWaffleSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleSegment", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.Core.Animation.AnimationPlayback<NuclearWaffleSegment>.__StateRegister(__registry);
        __registry.Enum<NuclearWaffleAction>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleAction", global::System.Array.Empty<global::System.Type>()), false);
        global::SuperMetroid.Core.Spatial.Position16<SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Enum<NuclearWaffleTurnState>(new StateGraphName("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleTurnState", global::System.Array.Empty<global::System.Type>()), false);
        NuclearWaffleLink<global::SuperMetroid.Core.Enemies.EnemyProjectile>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink<global::SuperMetroid.Core.Enemies.EnemyProjectile>>();
        NuclearWaffleLink<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActor>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleLink<global::SuperMetroid.Core.Enemies.EffectActors.RoomEffectActor>>();
    }

    /// <summary>
    /// Field descriptors keyed by this type's name and a property name. Suffixes 0 to 8 follow the
    /// write and read order, and the visitor reuses the same descriptors.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_0 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "Playback");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_1 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "Action");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_2 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "WaitingTimer");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_3 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "SweepAngle");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_4 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "Origin");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_5 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "HeadOrientationState");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_6 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "Graphics");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_7 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "ProjectileLinks");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Nuclear_NuclearWaffleEnemyState_8 = new StateGraphField("SuperMetroid.Core.Enemies.Nuclear.NuclearWaffleEnemyState", "SpriteLinks");
}
