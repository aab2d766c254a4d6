/*
 * Holds one frame's inputs for the room FX overlay: the camera position in room pixels, whether
 * time is frozen, and a FirefleaDarkness value. Like the other state graph nodes, it registers a
 * writer, a factory that calls the private reading constructor, and a visitor. The write and read
 * sequences list the three fields in the same order.
 */
namespace SuperMetroid.Core.Fx;

using System;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

public sealed partial record RoomFxOverlayFrame : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_0 = new("SuperMetroid.Core.Fx.RoomFxOverlayFrame", "Camera");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_1 = new("SuperMetroid.Core.Fx.RoomFxOverlayFrame", "TimeIsFrozen");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_2 = new("SuperMetroid.Core.Fx.RoomFxOverlayFrame", "FirefleaDarkness");

    public RoomFxOverlayFrame()
    {
    }

    [SetsRequiredMembers]
    private RoomFxOverlayFrame(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        __reader.Created(this);
        // Camera, TimeIsFrozen and FirefleaDarkness are read in the order the writer emits them.
        // Reordering only one side would put stored values into the wrong properties.
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_0);
        Camera = __reader.Read<Position16<RoomPixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_1);
        TimeIsFrozen = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_2);
        FirefleaDarkness = __reader.Read<FirefleaDarkness>();
    }

    public required Position16<RoomPixels> Camera { get; init; }

    public required bool TimeIsFrozen { get; init; }

    /// <summary>
    /// This property is not required, so an object initializer may omit it and leave the type's
    /// default value.
    /// </summary>
    public FirefleaDarkness FirefleaDarkness { get; init; }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(RoomFxOverlayFrame)))
        {
            return;
        }

        __registry.Node<RoomFxOverlayFrame>(
            name: new StateGraphName("SuperMetroid.Core.Fx.RoomFxOverlayFrame", Array.Empty<Type>()),
            write: static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomFxOverlayFrame(__writer),
            create: static __reader => new(__reader, default),
            visit: static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_RoomFxOverlayFrame(__visitor));

        // Position16<RoomPixels> is registered after this node's own entry because Camera is
        // stored as that type.
        Position16<RoomPixels>.__StateRegister(__registry);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomFxOverlayFrame(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Fx_RoomFxOverlayFrame(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_RoomFxOverlayFrame(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_0);
        // Camera and FirefleaDarkness are written with WriteValue, and the bool goes through
        // WriteScalar.
        __writer.WriteValue<Position16<RoomPixels>>(Camera);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_1);
        __writer.WriteScalar<bool>(TimeIsFrozen);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_RoomFxOverlayFrame_2);
        __writer.WriteValue<FirefleaDarkness>(FirefleaDarkness);
    }

    /// <summary>
    /// This body is empty because none of the three fields is reported as a child, so a visit ends
    /// at this node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Fx_RoomFxOverlayFrame(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Fx_RoomFxOverlayFrame(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Fx_RoomFxOverlayFrame(__visitor);
    }
}
