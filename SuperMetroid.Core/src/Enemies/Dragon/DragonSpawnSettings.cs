/*
 * Spawn settings record that names which Dragon part a spawn manages. It registers itself as a
 * state-graph node. That node's writer saves Part twice, first as the constructor argument and
 * then as an own field, and then writes the base settings' fields. Restoring goes through a
 * constructor that takes the reader. Visiting finds no child nodes here, because Part is an enum.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The Dragon's enemy-set authored settings: the part this spawn manages.
/// </summary>
/// <param name="Part">
/// Which Dragon part this spawn manages.
/// </param>
internal sealed partial record DragonSpawnSettings(DragonPart Part) : EnemySpawnSettings, IStateGraphNode
{
    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph value type registers exactly its declared members; its length grows linearly with those members.")]
    internal static new void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonSpawnSettings)))
        {
            return;
        }

        // The node is registered with three functions: a writer, a factory that builds the record
        // from the reader, and a visitor. The last argument is null.
        __registry.Node<DragonSpawnSettings>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(__writer);
        }, __reader => new DragonSpawnSettings(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(__visitor), null);
        // DragonPart is registered here so that Part can be written with WriteEnum.
        __registry.Enum<DragonPart>(new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPart"), false);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings", "Part");

    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings_0 = new("SuperMetroid.Core.Enemies.Dragon.DragonSpawnSettings", "(Part)");

    /// <summary>
    /// Writes the one positional argument, Part, then the record's own field, then
    /// EnemySpawnSettings' fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings_0);
        __writer.WriteEnum(Part);
        __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings_0);
        __writer.WriteEnum(Part);
    }

    /// <summary>
    /// Empty: Part is an enum value and adds no child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Visits the base settings' children before this record's own children.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Dragon_DragonSpawnSettings(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
}
