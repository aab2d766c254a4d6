/*
 * Represents a sky room background that carries a SkyPictures value named Rows. Map passes only
 * those rows to the Sky case of a background mapping. In the state graph, the ShownRoomBackground
 * base fields are written before the single Rows field. The private reader constructor restores
 * them in that same order.
 */
using SuperMetroid.Core.Rooms.Backgrounds;
using System.Runtime.ExceptionServices;

namespace SuperMetroid.Core.Gameplay;

public sealed partial record SkyBackground : ShownRoomBackground, IStateGraphNode
{
    internal SkyPictures Rows { get; }

    public SkyBackground(
        SkyPictures rows) : base()
    {
        // Rows must be non-null; the base constructor takes no arguments here.
        Rows = Ensure.NotNull(rows, nameof(rows));
    }

    public override TResult Map<TResult>(
        IShownRoomBackgroundMapping<TResult> mapping)
    {
        // The mapping receives the rows rather than this background.
        return Ensure.NotNull(mapping, nameof(mapping)).Sky(Rows);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SkyBackground))) {
            return;
        }
        __registry.Node<SkyBackground>(
            new StateGraphName(
                "SuperMetroid.Core.Gameplay.SkyBackground",
                []),
            write: static (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_SkyBackground(__writer);
            },
            create: static (__reader) => {
                // Restoration uses the private reader constructor with a default restore value,
                // which is passed on to the base reader constructor.
                return new SkyBackground(__reader, default);
            },
            visit: static (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Gameplay_SkyBackground(__visitor);
            });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Gameplay_SkyBackground_0 = new(
        "SuperMetroid.Core.Gameplay.SkyBackground", "Rows");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_SkyBackground(IStateGraphWriter __writer)
    {
        __StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_ShownRoomBackground(__writer);
        __StateWriteOwn_SuperMetroid_Core_Gameplay_SkyBackground(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Gameplay_SkyBackground(IStateGraphWriter __writer)
    {
        // Writes one field, matching the single field that the reader constructor reads back.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Gameplay_SkyBackground_0);
        __writer.Write(Rows);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Gameplay_SkyBackground(IStateGraphVisitor __visitor)
    {
        // Rows is the only child the visitor sees after the base's children.
        __visitor.Child(__StateField_SuperMetroid_Core_Gameplay_SkyBackground_0, Rows);
    }

    private void __StateVisit_SuperMetroid_Core_Gameplay_SkyBackground(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Gameplay_ShownRoomBackground(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Gameplay_SkyBackground(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SkyBackground(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        // The instance is reported to the reader before Rows is read. The restored Rows skips the
        // null check that the public constructor applies.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Gameplay_SkyBackground_0);
        Rows = __reader.Read<SkyPictures>();
    }
}
