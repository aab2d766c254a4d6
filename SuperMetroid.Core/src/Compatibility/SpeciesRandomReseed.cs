/*
 * Builds three shared random states, each from its own seed number, and exposes each one as a
 * static property. The state graph part saves and restores the single Seed field by name. It also
 * lists the three shared instances in a catalog under their property names.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Compatibility;

// Each kind of creature draws from its own fixed seed at the moment it appears, so the chain of random samples a
// kind makes never depends on how many creatures of an earlier kind the room used.
public sealed partial class SpeciesRandomReseed : IStateGraphNode
{
    /// <summary>
    /// Both constructors are private, so within this class the three static properties are the only
    /// objects built from a seed number.
    /// </summary>
    private SpeciesRandomReseed(int seed) => Seed = new SharedRandomState(seed);

    public SharedRandomState Seed { get; }

    /// <summary>
    /// Each property is created once, when the class's static members initialize, and the same
    /// object is handed to every caller.
    /// </summary>
    public static SpeciesRandomReseed HopperPlacement { get; } = new(37);
    public static SpeciesRandomReseed PolypPlacement { get; } = new(17);
    public static SpeciesRandomReseed BeetomPlacement { get; } = new(23);

    #region State graph

    [SetsRequiredMembers]
    private SpeciesRandomReseed(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is reported to the reader before its field is read. The read steps (one
        // field, labelled Seed) must match the writer's steps below one for one.
        __reader.Created(this);
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Compatibility_SpeciesRandomReseed_0);
        Seed = __reader.Read<SharedRandomState>();
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Compatibility_SpeciesRandomReseed_0);
        // Seed goes out through WriteValue, and the visitor methods below report no children for
        // it.
        __writer.WriteValue(Seed);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this type.
        if (!__registry.Begin(typeof(SpeciesRandomReseed))) return;
        __registry.Node(new StateGraphName("SuperMetroid.Core.Compatibility.SpeciesRandomReseed", Array.Empty<Type>()), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(__writer), static (__reader) => new SpeciesRandomReseed(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Compatibility_SpeciesRandomReseed(__visitor), null);
        // The catalog entries name the three shared instances in alphabetical order, each paired
        // with a getter for the same static property.
        __registry.Catalog(typeof(SpeciesRandomReseed), new StateGraphName("SuperMetroid.Core.Compatibility.SpeciesRandomReseed", Array.Empty<Type>()), new StateGraphCatalogMember[]
        {
            new StateGraphCatalogMember("BeetomPlacement", () => BeetomPlacement),
            new StateGraphCatalogMember("HopperPlacement", () => HopperPlacement),
            new StateGraphCatalogMember("PolypPlacement", () => PolypPlacement)
        });
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Compatibility_SpeciesRandomReseed_0 = new StateGraphField("SuperMetroid.Core.Compatibility.SpeciesRandomReseed", "Seed");

    /// <summary>
    /// Setting this field calls Mark for the type as static fields initialize; the bool itself is
    /// not read anywhere in this class.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SpeciesRandomReseed));

    #endregion
}
