/*
 * Spawn settings for the Magdollite body that add no data to the shared Magdollite spawn settings,
 * so all their contents live in the base record. The parameterless constructor serves normal
 * creation, the private reader constructor restores from a state graph, and the write and visit
 * methods run the base steps first, then an empty step for this type.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Magdollite;

internal sealed partial record MagdolliteBodySpawnSettings : MagdolliteSpawnSettings, IStateGraphNode
{
    public MagdolliteBodySpawnSettings()
    {
    }

    /// <inheritdoc />
    [SetsRequiredMembers]
    private MagdolliteBodySpawnSettings(IStateGraphReader __reader, StateGraphRestore __restore)
        : base(__reader, __restore)
    {
        // Created runs after the base constructor has read its part; Fields(0) then matches the
        // zero-field block the writer emits for this type.
        __reader.Created(this);
        __reader.Fields(0);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(MagdolliteBodySpawnSettings)))
        {
            return;
        }

        // The reader lambda rebuilds through the private constructor, so restoring passes through
        // the base record's reading path first.
        __registry.Node<MagdolliteBodySpawnSettings>(
            new StateGraphName("SuperMetroid.Core.Enemies.Magdollite.MagdolliteBodySpawnSettings", Array.Empty<Type>()),
            (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(__writer),
            __reader => new MagdolliteBodySpawnSettings(__reader, default(StateGraphRestore)),
            (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(__visitor),
            null);
    }

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(IStateGraphWriter __writer)
    {
        // Base settings are written before this type's empty block, the same order in which the
        // reader constructor consumes them.
        __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Magdollite_MagdolliteSpawnSettings(__writer);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(IStateGraphWriter __writer) =>
        __writer.Fields(0);

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(IStateGraphVisitor __visitor)
    {
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_Magdollite_MagdolliteSpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Magdollite_MagdolliteBodySpawnSettings(__visitor);
    }
}
