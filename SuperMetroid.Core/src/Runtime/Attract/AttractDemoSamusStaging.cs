/*
 * Makes the attract demo's Samus staging a node in the state graph, so that it can be written,
 * restored and walked. Describe calls __StateRegister. That method registers a writer, a reader
 * that rebuilds the struct from an IStateGraphReader, and a visitor, unless Begin declines. The
 * writer emits Setup and Position first as constructor arguments and then as own fields. The
 * visitor walks only Setup.
 */
using System;
using System.Collections.Immutable;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Runtime.Attract;

/// <summary>
/// Samus staging for the attract demo: the demo setup together with
/// Samus' position in room pixels.
/// </summary>
public readonly partial record struct AttractDemoSamusStaging(AttractDemoSamusSetup Setup, Position16<RoomPixels> Position) : IStateGraphNode
{
    /// <summary>
    /// These two descriptors label the record's properties. They are used by the own-fields writer
    /// and by the visitor.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_0 = new StateGraphField("SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging", "Setup");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_1 = new StateGraphField("SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging", "Position");
    /// <summary>
    /// The parenthesized names label the same two values when they are written as constructor
    /// arguments, which keeps them apart from the property entries.
    /// </summary>
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_0 = new StateGraphField("SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging", "(Setup)");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_1 = new StateGraphField("SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging", "(Position)");

    /// <summary>
    /// Each value is written twice. The first pass uses the argument labels, and then the
    /// own-fields writer repeats both under the property labels. Fields(2) announces the count
    /// before each pair.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(IStateGraphWriter writer)
    {
        writer.Fields(2);
        writer.Field(__StateArgumentField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_0);
        writer.Write(Setup);
        writer.Field(__StateArgumentField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_1);
        // Position is written through WriteValue as a plain value, while Setup goes through Write.
        writer.WriteValue<Position16<RoomPixels>>(Position);
        __StateWriteOwn_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(IStateGraphWriter writer)
    {
        writer.Fields(2);
        writer.Field(__StateField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_0);
        writer.Write(Setup);
        writer.Field(__StateField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_1);
        writer.WriteValue<Position16<RoomPixels>>(Position);
    }

    /// <summary>
    /// Only Setup is reported as a child. Position is written as a value and is not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(IStateGraphVisitor visitor)
    {
        visitor.Child(__StateField_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging_0, Setup);
    }

    private void __StateVisit_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(IStateGraphVisitor visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry registry)
    {
        __StateRegister(registry);
    }

    internal static void __StateRegister(IStateGraphRegistry registry)
    {
        // When Begin returns false, registration stops here, and Position16 is not registered
        // either.
        if (!registry.Begin(typeof(AttractDemoSamusStaging)))
        {
            return;
        }

        registry.Node<AttractDemoSamusStaging>(
            new StateGraphName("SuperMetroid.Core.Runtime.Attract.AttractDemoSamusStaging", Array.Empty<Type>()),
            new Action<IStateGraphWriter, AttractDemoSamusStaging>((writer, value) =>
                value.__StateWriteRestoreOrder_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(writer)),
            new Func<IStateGraphReader, AttractDemoSamusStaging>(reader =>
                new AttractDemoSamusStaging(reader, default(StateGraphRestore))),
            new Action<AttractDemoSamusStaging, IStateGraphVisitor>((value, visitor) =>
                value.__StateVisit_SuperMetroid_Core_Runtime_Attract_AttractDemoSamusStaging(visitor)),
            null);
        // Position16 is registered after this node, which gives the value written with WriteValue
        // its own registration.
        Position16<RoomPixels>.__StateRegister(registry);
    }
}
