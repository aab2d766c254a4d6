/*
 * Wraps an authored layout choice as enemy spawn settings that can be saved and restored. The
 * DeadSidehopperEntity constructor that takes settings passes them to the species to build its
 * starting state. For saving, Layout is written twice: once as the record's constructor argument
 * and once in its own field group, and the base EnemySpawnSettings group follows.
 */
namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>Authored spawn settings that select a dead Sidehopper's layout.</summary>
internal sealed partial record DeadSidehopperSpawnSettings(DeadSidehopperLayout Layout)
    : EnemySpawnSettings, IStateGraphNode
{
    /// <summary>
    /// Fields(1) matches the single constructor argument, the enum Layout under the parenthesized
    /// "(Layout)" key.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings_0);
        __writer.WriteEnum<DeadSidehopperLayout>(Layout);
        // After the argument, this record's own group is written, then the base EnemySpawnSettings
        // group, so the reader sees arguments first and then groups from most-derived to base.
        __StateWriteOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(__writer);
        __StateWriteOwnAll_SuperMetroid_Core_Enemies_EnemySpawnSettings(__writer);
    }

    /// <summary>
    /// Writes Layout again under the plain "Layout" key, so the same enum value appears in both the
    /// argument and the field group.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(IStateGraphWriter __writer)
    {
        __writer.Fields(1);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings_0);
        __writer.WriteEnum<DeadSidehopperLayout>(Layout);
    }

    /// <summary>
    /// The visitor gets nothing here because Layout is an enum written as a value rather than a
    /// child node.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(IStateGraphVisitor __visitor)
    {
    }

    /// <summary>
    /// Visits the base record's children before this record's, which adds nothing.
    /// </summary>
    private void __StateVisit_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(IStateGraphVisitor __visitor)
    {
        __StateVisit_SuperMetroid_Core_Enemies_EnemySpawnSettings(__visitor);
        __StateVisitOwn_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(__visitor);
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// Registers the node once, with the writer, reader factory and visitor, then registers the
    /// layout enum so its values can be written by name.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DeadSidehopperSpawnSettings))) { return; }
        // The restore factory builds the record through a reader-taking constructor instead of the
        // positional Layout constructor.
        __registry.Node<DeadSidehopperSpawnSettings>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings"),
            static (__writer, __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(__writer),
            static __reader => new DeadSidehopperSpawnSettings(__reader, default(StateGraphRestore)),
            static (__value, __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings(__visitor),
            null);
        // DeadSidehopperLayout is registered with false as its second argument, the same form used
        // for the enums in the Torizo animations.
        __registry.Enum<global::SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout>(
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLayout"), false);
    }

    /// <summary>
    /// The field key and the argument key differ only by the parentheses, which keep the two
    /// written copies of Layout apart.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings_0 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings", "Layout");
    private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_Corpses_DeadSidehopperSpawnSettings_0 =
        new("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperSpawnSettings", "(Layout)");
}
