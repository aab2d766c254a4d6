/*
 * Wraps an XrayRevealPlane as a shown room background. Map hands only the plane to the XrayReveal
 * case of a background mapping. Saving writes the ShownRoomBackground base fields first, then the
 * single Reveal field. Restoring runs the base reader constructor before reading Reveal, so both
 * sides walk the fields in one order.
 */
using SuperMetroid.Core.Samus.Abilities;
using System.Runtime.ExceptionServices;

namespace SuperMetroid.Core.Gameplay;

public sealed partial record XrayRevealBackground : ShownRoomBackground, IStateGraphNode
{
    internal XrayRevealPlane Reveal { get; }

    public XrayRevealBackground(
        XrayRevealPlane reveal) : base()
    {
        // A null plane throws here, so a background built through this constructor always holds
        // one.
        Reveal = Ensure.NotNull(reveal, nameof(reveal));
    }

    public override TResult Map<TResult>(
        IShownRoomBackgroundMapping<TResult> mapping)
    {
        // The mapping receives the plane itself, not this background.
        return Ensure.NotNull(mapping, nameof(mapping))
                     .XrayReveal(Reveal);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // A false result from Begin ends registration early, so this call registers no node and
        // none of its write, create and visit callbacks.
        if (!__registry.Begin(typeof(XrayRevealBackground))) {
            return;
        }
        __registry.Node<XrayRevealBackground>(
            new StateGraphName(
                "SuperMetroid.Core.Gameplay.XrayRevealBackground",
                []),
            write: static (__writer, __value) => {
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_XrayRevealBackground(__writer);
            },
            create: static (__reader) => {
                // Uses the private reader constructor with a default restore value.
                return new XrayRevealBackground(__reader, default);
            },
            visit: static (__value, __visitor) => {
                __value.__StateVisit_SuperMetroid_Core_Gameplay_XrayRevealBackground(__visitor);
            });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Gameplay_XrayRevealBackground_0 = new(
        "SuperMetroid.Core.Gameplay.XrayRevealBackground", "Reveal");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_XrayRevealBackground(IStateGraphWriter __writer)
    {
        // Base fields are written before Reveal, and the reader constructor relies on this order.
        __StateWriteRestoreOrder_SuperMetroid_Core_Gameplay_ShownRoomBackground(__writer);
        __StateWriteOwn_SuperMetroid_Core_Gameplay_XrayRevealBackground(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Gameplay_XrayRevealBackground(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Gameplay_XrayRevealBackground_0);
        __writer.Write(Reveal);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Gameplay_XrayRevealBackground(IStateGraphVisitor __visitor)
    {
        // Reveal is handed to the visitor as a child after the base's children are visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Gameplay_XrayRevealBackground_0, Reveal);
    }

    private void __StateVisit_SuperMetroid_Core_Gameplay_XrayRevealBackground(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Gameplay_ShownRoomBackground(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Gameplay_XrayRevealBackground(__visitor);
    }

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private XrayRevealBackground(IStateGraphReader __reader, StateGraphRestore __restore) : base(__reader, __restore)
    {
        // Reports the instance to the reader first, then reads exactly one field. The restored
        // Reveal is not null-checked as it is in the public constructor.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Gameplay_XrayRevealBackground_0);
        Reveal = __reader.Read<XrayRevealPlane>();
    }
}
