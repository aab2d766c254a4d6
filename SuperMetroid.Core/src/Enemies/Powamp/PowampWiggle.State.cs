/*
 * Saves and restores a PowampWiggle as its single Step integer and catalogs the shared All list.
 * Because the struct has no base state and no constructor-argument section, its restore order is
 * just its own one field. Reading mirrors writing: one field, the same descriptor, then an Int32.
 */
#pragma warning disable CS0108, CS0109, CS8019, CS1522
namespace SuperMetroid.Core.Enemies.Powamp;

partial record struct PowampWiggle : global::SuperMetroid.Core.IStateGraphNode
{
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle))) return;
        // The last argument is a shape text naming the type and its one int field, Step.
        __registry.Node<global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampWiggle"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(__writer), __reader => new global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle(__reader, default(global::SuperMetroid.Core.StateGraphRestore)), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(__visitor), "SuperMetroid.Core.Enemies.Powamp.PowampWiggle{Step:int;}");
        // Registers the sequence shape that All, an IReadOnlyList of wiggles, is exposed as.
        __registry.Sequence<global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle>();
        __registry.Sequence<global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle>();
        // All is given as a lambda, so the catalog reads the list when it calls it rather than
        // while registering.
        __registry.Catalog(typeof(global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampWiggle"), new global::SuperMetroid.Core.StateGraphCatalogMember(nameof(All), () => All));
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Writes only the own section, since the struct has no base fields or argument section to
        // put first.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // One field is declared, then labelled with the Step descriptor, then written as an Int32.
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampWiggle_0);
        __writer.WriteScalar<System.Int32>(Step);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_Powamp_PowampWiggle(__visitor);
    }

    /// <summary>
    /// Marks this constructor as setting every required member, so callers building from a reader
    /// need no object initializer.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private PowampWiggle(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // These calls follow the same order as the writer above; a stream written in another order
        // would not match them.
        __reader.Fields(1);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_Powamp_PowampWiggle_0);
        // Step is restored as stored. Offset and Next index with it, so it must lie from 0 to
        // WiggleOffsets.Length minus 1.
        Step = __reader.ReadScalar<System.Int32>();
    }

    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_Enemies_Powamp_PowampWiggle_0 = new global::SuperMetroid.Core.StateGraphField("SuperMetroid.Core.Enemies.Powamp.PowampWiggle", nameof(Step));
    /// <summary>
    /// Mark runs during the struct's static initialization, when the type is first initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = global::SuperMetroid.Core.StateGraphCatalogInitializations.Mark(typeof(global::SuperMetroid.Core.Enemies.Powamp.PowampWiggle));
}
