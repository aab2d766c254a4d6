/*
 * Keeps the changing state of one vertical shutter enemy: its animation playback, current action
 * and action timer, a rest countdown, whether a shot activated it, the upper and lower Y
 * endpoints, and a reaction direction. The state graph saves it through the writer connected in
 * __StateRegister, which emits eight fields in a fixed order. It restores the state through the
 * private reader constructor, which reads those same eight fields in that same order. Visiting
 * reports only Playback and RestTimer as children. Registration also adds the enum types and the
 * AnimationPlayback<ShutterSegment> node that the fields use.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Shutters;

/// <summary>Mutable runtime state for a vertical enemy shutter.</summary>
public sealed partial class VerticalShutterEnemyState : IStateGraphNode
{
    /// <summary>
    /// Starts as UpdateCountdown.Ended() rather than the type's default, and the restore
    /// constructor overwrites it with the saved value.
    /// </summary>
    public UpdateCountdown RestTimer { get; internal set; } = UpdateCountdown.Ended();

    /// <summary>
    /// Sets only Action, leaving Playback and ActionTimer at their defaults, both endpoint Y values
    /// at zero, ShotActivated false and ReactionDirection at its zero value.
    /// </summary>
    internal VerticalShutterEnemyState(VerticalShutterAction action)
    {
        Action = action;
    }

    internal AnimationPlayback<ShutterSegment> Playback { get; set; }
    public VerticalShutterAction Action { get; internal set; }
    public WrappingCountdown ActionTimer { get; internal set; }
    public bool ShotActivated { get; internal set; }
    public int UpperEndpointY { get; internal set; }
    public int LowerEndpointY { get; internal set; }
    public VerticalDirection ReactionDirection { get; internal set; }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(
        IStateGraphWriter __writer)
    {
        // There is no base or argument part to save, so restore order is just the own fields.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(
        IStateGraphWriter __writer)
    {
        // Writes eight fields in this order: Playback, Action, ActionTimer, RestTimer,
        // ShotActivated, UpperEndpointY, LowerEndpointY, ReactionDirection. The reader constructor
        // expects exactly this order, so adding or moving a property means changing the count,
        // this list and the reads together.
        __writer.Fields(8);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_0);
        // Playback and ActionTimer go through WriteValue, RestTimer through Write, the enums
        // through WriteEnum, and the bool and ints through WriteScalar, each paired with the
        // matching Read, ReadEnum or ReadScalar call on restore.
        __writer.WriteValue(Playback);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_1);
        __writer.WriteEnum(Action);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_2);
        __writer.WriteValue(ActionTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_3);
        __writer.Write(RestTimer);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_4);
        __writer.WriteScalar(ShotActivated);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_5);
        __writer.WriteScalar(UpperEndpointY);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_6);
        __writer.WriteScalar(LowerEndpointY);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_7);
        __writer.WriteEnum(ReactionDirection);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(IStateGraphVisitor __visitor)
    {
        // Only Playback and RestTimer are reported as children, and ActionTimer, the enums and the
        // scalars are not visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_0, Playback);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_3, RestTimer);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(__visitor);
    }

    /// <summary>
    /// Lets this constructor be called without an object initializer for any required members.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private VerticalShutterEnemyState(
        IStateGraphReader __reader,
        StateGraphRestore __restore)
    {
        // The new instance is handed to the reader through Created before any field is read.
        __reader.Created(this);
        // Reads the eight fields in the write order, checking each descriptor before its value.
        // The RestTimer initializer has already run by this point, and its Ended() value is
        // replaced here.
        __reader.Fields(8);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_0);
        Playback = __reader.Read<AnimationPlayback<ShutterSegment>>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_1);
        Action = __reader.ReadEnum<VerticalShutterAction>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_2);
        ActionTimer = __reader.Read<WrappingCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_3);
        RestTimer = __reader.Read<UpdateCountdown>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_4);
        ShotActivated = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_5);
        UpperEndpointY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_6);
        LowerEndpointY = __reader.ReadScalar<int>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_7);
        ReactionDirection = __reader.ReadEnum<VerticalDirection>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Stops early when Begin returns false, which also skips the type registrations that
        // follow the node.
        if (!__registry.Begin(typeof(VerticalShutterEnemyState)))
        {
            return;
        }

        __registry.Node<VerticalShutterEnemyState>(
            new StateGraphName(@"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState", []),
            (__writer, __value) => 
            {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(__writer);
            }
        , __reader =>
        {
            return new VerticalShutterEnemyState(
                __reader, default);
        }
        ,
            (__value, __visitor) => 
            {
                __value.__StateVisit_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState(__visitor);
            }
        , null);
        // After the node itself, registers the types its fields use: the ShutterSegment enum, then
        // AnimationPlayback<ShutterSegment> through its own __StateRegister, then the
        // VerticalShutterAction and VerticalDirection enums.
        __registry.Enum<ShutterSegment>(
            new StateGraphName(
                @"SuperMetroid.Core.Enemies.Shutters.ShutterSegment", []), false);
        AnimationPlayback<ShutterSegment>.__StateRegister(__registry);
        __registry.Enum<VerticalShutterAction>(
            new StateGraphName(
                @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterAction", []), false);
        __registry.Enum<VerticalDirection>(
            new StateGraphName(
                @"SuperMetroid.Core.Spatial.VerticalDirection", []), false);
    }

    /// <summary>
    /// Each descriptor pairs this type's full name with a property name, and the suffixes _0 to _7
    /// match the write and read order.
    /// </summary>
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_0 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "Playback");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_1 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "Action");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_2 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "ActionTimer");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_3 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "RestTimer");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_4 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "ShotActivated");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_5 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "UpperEndpointY");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_6 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "LowerEndpointY");
    private static readonly StateGraphField
        __StateField_SuperMetroid_Core_Enemies_Shutters_VerticalShutterEnemyState_7 = new(
            @"SuperMetroid.Core.Enemies.Shutters.VerticalShutterEnemyState",
            "ReactionDirection");
}
