/*
 * Describes a blend variant that holds which layers are blended and whether the background is
 * drawn behind the room's foreground, and it saves and restores that through the state graph. The
 * two static field descriptors tag each value in the stream. The writer and the private reader
 * constructor must both take the base record's fields first, then Blended, then BackgroundBehind.
 * Registering the node also registers the BlendedLayers enum.
 */
using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// How the background image is combined with the room's own map when the
/// room's effect is a background image.
/// </summary>
public sealed partial record OverlayBehindRoomBlend : RoomEffectBlend, IStateGraphNode
{
    /// <summary>
    /// Each descriptor pairs the declaring type's full name with a field name. The writer and the
    /// reader pass the same descriptor just before the value it tags.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_0 = new("SuperMetroid.Core.Fx.OverlayBehindRoomBlend", "Blended");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_1 = new("SuperMetroid.Core.Fx.OverlayBehindRoomBlend", "BackgroundBehind");

    protected override Type EqualityContract => typeof(OverlayBehindRoomBlend);

    /// <summary>The layers that are blended.</summary>
    public required BlendedLayers Blended
    {
        get;
        init;
    }

    /// <summary>
    /// When <c>true</c> the background image is drawn behind the room's own
    /// foreground; when <c>false</c> in front of it.
    /// </summary>
    public bool BackgroundBehind
    {
        get;
        init;
    }

    /// <summary>
    /// An object initializer must set Blended because it is required. BackgroundBehind is left
    /// false unless it is set.
    /// </summary>
    public OverlayBehindRoomBlend()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the registry's factory call this constructor without an
    /// initializer, since the constructor itself assigns Blended from the stream.
    /// </summary>
    [SetsRequiredMembers]
    private OverlayBehindRoomBlend(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        __reader.Created(this);
        // The count and the order must match the writer: the enum first, then the bool. Reordering
        // only one side would read each value into the wrong property.
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_0);
        Blended = __reader.ReadEnum<BlendedLayers>();
        __reader.Field(__StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_1);
        BackgroundBehind = __reader.ReadScalar<bool>();
    }

    /// <summary>
    /// Copy constructor used by with-expressions. It copies both properties after the base record's
    /// copy.
    /// </summary>
    [SetsRequiredMembers]
    private OverlayBehindRoomBlend(OverlayBehindRoomBlend original)
        : base(original)
    {
        Blended = original.Blended;
        BackgroundBehind = original.BackgroundBehind;
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(IStateGraphWriter __writer)
    {
        // Base fields go first to match the base(...) call in the reader constructor.
        __StateWriteRestoreOrder_SuperMetroid_Core_Fx_RoomEffectBlend(__writer);
        __StateWriteOwn_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_0);
        __writer.WriteEnum<BlendedLayers>(Blended);
        __writer.Field(__StateField_SuperMetroid_Core_Fx_OverlayBehindRoomBlend_1);
        __writer.WriteScalar<bool>(BackgroundBehind);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Fx_RoomEffectBlend(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(OverlayBehindRoomBlend)))
        {
            return;
        }

        __registry.Node<OverlayBehindRoomBlend>(
            new StateGraphName("SuperMetroid.Core.Fx.OverlayBehindRoomBlend", System.Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(__writer),
            __reader => new OverlayBehindRoomBlend(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Fx_OverlayBehindRoomBlend(__visitor),
            null);
        // BlendedLayers is registered under its full name because Blended is written and read as
        // that enum.
        __registry.Enum<BlendedLayers>(new StateGraphName("SuperMetroid.Core.Assets.BlendedLayers", System.Array.Empty<Type>()), true);
    }
}
