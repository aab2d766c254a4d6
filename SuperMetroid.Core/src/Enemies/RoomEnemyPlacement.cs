/*
 * Describes where and how one enemy is placed in a room, and a named list of such placements, and
 * lets both be written to, read from and walked by the state graph. Each type registers itself
 * through __StateRegister, which IStateGraphNode.Describe reaches; Begin gates the registration,
 * and then the node or name is declared together with the enum and array types its fields use.
 * Writing goes through the restore-order method. It emits the constructor arguments as one block,
 * then calls the own-field writer for a second block of the same values under the plain field
 * names. Visiting hands over only some members as children: Placing and SpawnSettings for a
 * placement, and placements and Name for a population.
 */
using System;

namespace SuperMetroid.Core.Enemies;

public sealed partial record RoomEnemyPlacement(
    EnemyDefinitionId DefinitionId,
    EnemyPlacing Placing,
    EnemyContact Contact,
    EnemyProcessing Processing,
    EnemyPresence Presence,
    bool CollidesByFrameHitboxes,
    EnemySpawnSettings SpawnSettings
) : IStateGraphNode {
    /// <summary>
    /// The positional SpawnSettings is declared again as a get-only property and passed through
    /// Ensure.NotNull, so it is the one parameter checked at construction; the other six are taken
    /// as given. Because it is get-only, a with-expression cannot replace it. The static
    /// StateGraphField pairs on this line name each member twice: plainly, as in "Placing", for the
    /// own-field block, and in parentheses, as in "(Placing)", for the constructor-argument block.
    /// </summary>
    public EnemySpawnSettings SpawnSettings { get; } = Ensure.NotNull(SpawnSettings);  private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_0 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "DefinitionId"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_1 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "Placing"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_2 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "Contact"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_3 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "Processing"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_4 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "Presence"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_5 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "CollidesByFrameHitboxes"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_6 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "SpawnSettings"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_0 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(DefinitionId)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_1 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(Placing)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_2 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(Contact)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_3 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(Processing)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_4 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(Presence)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_5 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(CollidesByFrameHitboxes)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_6 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPlacement", "(SpawnSettings)");private void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_RoomEnemyPlacement(IStateGraphWriter __writer)
    {
        // Opens the argument block, which holds seven values in primary-constructor parameter
        // order, each preceded by its parenthesized field name. Enums go through WriteEnum, the
        // bool goes through WriteScalar, and the two node-typed members Placing and SpawnSettings
        // go through Write.
        __writer.Fields(7);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(DefinitionId);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_1);
        __writer.Write(Placing);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_2);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyContact>(Contact);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_3);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyProcessing>(Processing);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_4);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyPresence>(Presence);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_5);
        __writer.WriteScalar<global::System.Boolean>(CollidesByFrameHitboxes);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_6);
        __writer.Write(SpawnSettings);
        // After the argument block, the same seven values are written again as the own-field
        // block, so one placement emits two blocks of seven fields. Any change to the member list
        // has to be made in both blocks.
        __StateWriteOwn_SuperMetroid_Core_Enemies_RoomEnemyPlacement(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Enemies_RoomEnemyPlacement(IStateGraphWriter __writer)
    {
        // Uses the same order as the argument block, but tags each value with its plain field
        // name; the restore-order writer appends this block.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_0);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(DefinitionId);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_1);
        __writer.Write(Placing);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_2);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyContact>(Contact);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_3);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyProcessing>(Processing);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_4);
        __writer.WriteEnum<global::SuperMetroid.Core.Enemies.EnemyPresence>(Presence);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_5);
        __writer.WriteScalar<global::System.Boolean>(CollidesByFrameHitboxes);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_6);
        __writer.Write(SpawnSettings);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Enemies_RoomEnemyPlacement(IStateGraphVisitor __visitor)
    {
        // Only Placing and SpawnSettings are handed to the visitor as children. DefinitionId, the
        // other three enums and CollidesByFrameHitboxes are written but never visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_1, Placing);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPlacement_6, SpawnSettings);
    }

    private void __StateVisit_SuperMetroid_Core_Enemies_RoomEnemyPlacement(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_RoomEnemyPlacement(__visitor);
    }
/// <summary>
/// The explicit Describe implementation only forwards to the static registration, so the same
/// registration runs whether it is reached from an instance or called on the type.
/// </summary>
void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false for this type, the method returns before it registers the node
        // or any of the enums below.
        if (!__registry.Begin(typeof(RoomEnemyPlacement)))
        {
            return;
        }
        // Registers the node under its full name with three callbacks. The writer emits the
        // restore-order form, the reader factory builds a record from the reader with a default
        // StateGraphRestore, and the visitor walks Placing and SpawnSettings. The last argument is
        // null here, while SpawnedObjectOwner passes a string describing its fields.
        __registry.Node<global::SuperMetroid.Core.Enemies.RoomEnemyPlacement>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyPlacement"), (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Enemies_RoomEnemyPlacement(__writer), (__reader) => new global::SuperMetroid.Core.Enemies.RoomEnemyPlacement(__reader, default), (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Enemies_RoomEnemyPlacement(__visitor), null);
// Each enum the record writes is declared by name. EnemyDefinitionId is registered with false, and
// the other three enums with true.
__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyDefinitionId>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyDefinitionId"), false);
__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyContact>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyContact"), true);
__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyProcessing>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyProcessing"), true);
__registry.Enum<global::SuperMetroid.Core.Enemies.EnemyPresence>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.EnemyPresence"), true);
    }
}

public abstract partial class RoomEnemyPopulationDefinition(string name, RoomEnemyPlacement[] placements) : IStateGraphNode {private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition", "placements"); private static readonly StateGraphField __StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition", "Name"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition", "(name)"); private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1 = new StateGraphField("SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition", "(placements)");
    /// <summary>
    /// Both fields pass through Ensure.NotNull before they are stored. The array field is readonly,
    /// yet the restore method below overwrites it after construction.
    /// </summary>
    private readonly RoomEnemyPlacement[] placements = Ensure.NotNull(placements);

    public string Name { get; } = Ensure.NotNull(name);
    /// <summary>
    /// An array converts to ReadOnlyMemory without copying, so each read wraps the same array.
    /// Callers get a read-only view, while the population still holds the writable array. An empty
    /// array gives an empty memory.
    /// </summary>
    public ReadOnlyMemory<RoomEnemyPlacement> Placements => placements;

    /// <summary>
    /// These accessors are protected, so derived types can read back the values that fill the
    /// constructor parameters, name first and then placements.
    /// </summary>
    protected global::System.String __StateArgument_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0()
    {
        return Name;
    }

    protected global::SuperMetroid.Core.Enemies.RoomEnemyPlacement[] __StateArgument_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1()
    {
        return placements;
    }

    /// <summary>
    /// The argument block comes first, in constructor parameter order: Name under "(name)", then
    /// placements under "(placements)". The own-field block that follows reverses this to
    /// placements then Name, so the two blocks are laid out differently.
    /// </summary>
    protected void __StateWriteRestoreOrder_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0);
        __writer.Write(Name);
        __writer.Field(__StateArgumentField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1);
        __writer.Write(placements);
        __StateWriteOwn_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(__writer);
    }

    protected void __StateWriteOwn_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0);
        __writer.Write(placements);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1);
        __writer.Write(Name);
    }

    /// <summary>
    /// Emits exactly what the own-field writer emits: two fields, placements first and then Name.
    /// </summary>
    protected void __StateWriteOwnAll_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphWriter __writer)
    {
        __writer.Fields(2);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0);
        __writer.Write(placements);
        __writer.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1);
        __writer.Write(Name);
    }

    protected void __StateVisitOwn_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphVisitor __visitor)
    {
        // Both members are offered to the visitor as children. The placement record, by contrast,
        // leaves its enum and bool members out of the visit.
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0, placements);
        __visitor.Child(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1, Name);
    }

    protected void __StateVisit_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(__visitor);
    }

    /// <summary>
    /// Reads the own-field block in the order it was written, placements then Name. Changing the
    /// order on one side without the other would pair each field name with the wrong value.
    /// </summary>
    protected void __StateRestoreOwn_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition(IStateGraphReader __reader)
    {
        __reader.Fields(2);
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_0);
        // placements is readonly, so the value read here is stored through Unsafe.AsRef. That call
        // gives a writable reference to the field and replaces the array on an object that is
        // already constructed.
        global::System.Runtime.CompilerServices.Unsafe.AsRef(in placements) = __reader.Read<global::SuperMetroid.Core.Enemies.RoomEnemyPlacement[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Enemies_RoomEnemyPopulationDefinition_1);
        // Name is not assigned from the reader; the current value is handed to Fixed instead, so
        // after restore Name is still the value given at construction.
        __reader.Fixed(Name);
    }
void IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, neither the name nor the array type below is registered.
        if (!__registry.Begin(typeof(RoomEnemyPopulationDefinition)))
        {
            return;
        }
        // Unlike the placement record, this abstract type is registered by name only, with no
        // writer, reader factory or visitor callbacks. The placements it holds are declared as an
        // array type.
        __registry.Name(typeof(global::SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.Enemies.RoomEnemyPopulationDefinition"));
__registry.Array<global::SuperMetroid.Core.Enemies.RoomEnemyPlacement>();
    }
}
