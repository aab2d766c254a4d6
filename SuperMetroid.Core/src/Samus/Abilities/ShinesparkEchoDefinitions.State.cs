/*
 * Registers the departure-angle catalog and the ShinesparkDepartureAngles record with the state
 * graph registry. The catalog part names the static class, registers the pose enum and the
 * pose-to-angles map type, and lists DepartureAngleTable as a catalog member read through a getter
 * delegate. The record part writes both angles as constructor arguments and again as own fields,
 * visits no children, and supplies a shape string for its layout. A static field calls the catalog
 * initialization marker when the class's statics initialize.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Poses;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Abilities;

public static partial class ShinesparkEchoDefinitions
{
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Begin returns false once this type has been started, so a second call stops here.
        if (!__registry.Begin(typeof(ShinesparkEchoDefinitions))) return;
        __registry.Name(typeof(ShinesparkEchoDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDefinitions"));
        // Registers the key enum and the dictionary shape that DepartureAngleTable is built from.
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
        __registry.Map<SamusPoseId, ShinesparkDepartureAngles>();
        __registry.Enum<SamusPoseId>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseId"), false);
        __registry.Map<SamusPoseId, ShinesparkDepartureAngles>();
        // The getter delegate reads DepartureAngleTable each time it is invoked, rather than
        // capturing the table at registration.
        __registry.Catalog(typeof(ShinesparkEchoDefinitions), new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkEchoDefinitions"), new StateGraphCatalogMember[] { new StateGraphCatalogMember("DepartureAngleTable", () => DepartureAngleTable) });
    }

    /// <summary>
    /// Mark is called while ShinesparkEchoDefinitions initializes its static fields, tying the
    /// marker to that type's first use.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ShinesparkEchoDefinitions));
}

public readonly partial record struct ShinesparkDepartureAngles : IStateGraphNode
{
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles", "First");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles", "Second");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_0 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles", "(First)");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_1 = new StateGraphField("SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles", "(Second)");

    /// <summary>
    /// For the diagonal-left entry, this writes its two angles under (First) and (Second), then the
    /// same two again under First and Second, four angle values in all.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_0);
        __writer.WriteValue<SuperMetroid.Core.Spatial.RotationAngle>(First);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_1);
        __writer.WriteValue<SuperMetroid.Core.Spatial.RotationAngle>(Second);
        __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_0);
        __writer.WriteValue<SuperMetroid.Core.Spatial.RotationAngle>(First);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles_1);
        __writer.WriteValue<SuperMetroid.Core.Spatial.RotationAngle>(Second);
    }

    /// <summary>
    /// Empty because both members are RotationAngle values written inline, so the record has no
    /// child nodes.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(ShinesparkDepartureAngles))) return;
        // Unlike the other registrations, this one passes a shape string. It lists the four
        // entries the writer emits, each as an angle holding a ushort RawValue.
        __registry.Node<ShinesparkDepartureAngles>(new StateGraphName("SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(__writer), __reader => new ShinesparkDepartureAngles(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Samus_Abilities_ShinesparkDepartureAngles(__visitor), "SuperMetroid.Core.Samus.Abilities.ShinesparkDepartureAngles{(First):SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};(Second):SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};First:SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};Second:SuperMetroid.Core.Spatial.RotationAngle{RawValue:ushort;};}");
    }
}
