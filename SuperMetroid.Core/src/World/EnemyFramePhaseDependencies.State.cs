/*
 * Describes the seven members of the enemy frame-phase dependency record to a state-graph system,
 * so one instance can be written out, rebuilt from a reader and walked child by child. Static
 * field descriptors give each member a type-and-property name. The write, restore and visit
 * routines all step through the same seven members in one fixed order: background scroll, player
 * actions, room effects, freeze, clock, sprites, player. Registration hands the registry a name
 * plus delegates for writing, restoring and visiting, and the restore delegate calls the private
 * reader constructor. Writing and reading must stay in lockstep, because each value is read in the
 * position where it was written, right after its field marker.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.World;
#nullable enable

internal sealed partial record EnemyFramePhaseDependencies
{
    /// <summary>
    /// Each descriptor pairs the owning type name with one property name. The same instance is the
    /// marker for that property when writing, reading and visiting, so all three paths agree on
    /// which member is which.
    /// </summary>
    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_0 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "BackgroundScroll");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_1 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "PlayerActions");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_2 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "EnemyRoomEffects");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_3 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "Freeze");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_4 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "Clock");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_5 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "Sprites");


    private static readonly global::SuperMetroid.Core.StateGraphField __StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_6 = new("SuperMetroid.Core.World.EnemyFramePhaseDependencies", "Player");
    /// <summary>
    /// Parameterless constructor for ordinary creation; the required properties are then set
    /// through an object initializer.
    /// </summary>
    public EnemyFramePhaseDependencies()
    {
    }
    /// <summary>
    /// SetsRequiredMembers lets the restore path build an instance without an object initializer,
    /// since this constructor assigns all seven required properties from the reader.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphReader __reader, global::SuperMetroid.Core.StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any property is read, so the reader
        // already holds it while its children are restored.
        __reader.Created(this);
        // The count of 7 must equal the number of marker-and-read pairs below and the count the
        // writer emits; adding a property means raising it here and in the writer.
        __reader.Fields(7);
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_0);
        // Each Read follows its Field marker and is typed to the property it fills, in exactly the
        // write order. For example, swapping the Clock and Sprites reads would ask for a
        // FrameClock where a SpriteFrameBuffer was written.
        BackgroundScroll = __reader.Read<global::SuperMetroid.Core.Rooms.Backgrounds.BackgroundScrollState>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_1);
        PlayerActions = __reader.Read<global::SuperMetroid.Core.Input.GameplayActionInput>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_2);
        EnemyRoomEffects = __reader.Read<global::SuperMetroid.Core.World.EnemyRoomEffects>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_3);
        Freeze = __reader.Read<global::SuperMetroid.Core.Gameplay.GameplayTimeFreeze>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_4);
        Clock = __reader.Read<global::SuperMetroid.Core.Compatibility.FrameClock>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_5);
        Sprites = __reader.Read<global::SuperMetroid.Core.Assets.SpriteFrameBuffer>();
        __reader.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_6);
        Player = __reader.Read<global::SuperMetroid.Core.Samus.SamusFrameState>();
    }
    /// <summary>
    /// Explicit interface entry point that forwards to the static registration, so the type can be
    /// described from an instance as well as from the type alone.
    /// </summary>
    void global::SuperMetroid.Core.IStateGraphNode.Describe(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        global::SuperMetroid.Core.World.EnemyFramePhaseDependencies.__StateRegister(__registry);
    }
    [global::System.Diagnostics.CodeAnalysis.SuppressMessage("Performance", "CA1822:Mark members as static", Justification = "Generated registrations are optional assets on this node.")]
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false the method returns without adding the node; only a true result
        // reaches the Node call below.
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.World.EnemyFramePhaseDependencies)))
            return;
        // The node is keyed by the full type name and carries three delegates: one writes an
        // instance, one rebuilds it from a reader, one walks its children.
        __registry.Node<global::SuperMetroid.Core.World.EnemyFramePhaseDependencies>(new global::SuperMetroid.Core.StateGraphName("SuperMetroid.Core.World.EnemyFramePhaseDependencies"), __StateWriteRestoreForm_SuperMetroid_Core_World_EnemyFramePhaseDependencies, __StateRestoreRestoreForm_SuperMetroid_Core_World_EnemyFramePhaseDependencies, __StateVisit_SuperMetroid_Core_World_EnemyFramePhaseDependencies);
    }
    private static void __StateWriteRestoreForm_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.World.EnemyFramePhaseDependencies __value)
    {
        __value.__StateWriteRestoreOrder_SuperMetroid_Core_World_EnemyFramePhaseDependencies(__writer);
    }
    /// <summary>
    /// Restoring passes a default StateGraphRestore to the private constructor, which uses only the
    /// reader.
    /// </summary>
    private static global::SuperMetroid.Core.World.EnemyFramePhaseDependencies __StateRestoreRestoreForm_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphReader __reader) => new(__reader, default(global::SuperMetroid.Core.StateGraphRestore));
    private static void __StateVisit_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.World.EnemyFramePhaseDependencies __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __value.__StateVisit_SuperMetroid_Core_World_EnemyFramePhaseDependencies(__visitor);
    }
    /// <summary>
    /// The order method writes only the record's own seven members, with nothing written before
    /// them.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_World_EnemyFramePhaseDependencies(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphWriter __writer)
    {
        // Mirrors the restore constructor: a count of 7, then a marker and value for each property
        // in the same order.
        __writer.Fields(7);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_0);
        __writer.Write(BackgroundScroll);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_1);
        __writer.Write(PlayerActions);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_2);
        __writer.Write(EnemyRoomEffects);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_3);
        __writer.Write(Freeze);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_4);
        __writer.Write(Clock);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_5);
        __writer.Write(Sprites);
        __writer.Field(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_6);
        __writer.Write(Player);
    }
    private void __StateVisitOwn_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        // Visiting reports each property as a child under its descriptor, in write order and
        // without a count.
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_0, BackgroundScroll);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_1, PlayerActions);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_2, EnemyRoomEffects);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_3, Freeze);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_4, Clock);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_5, Sprites);
        __visitor.Child(__StateField_SuperMetroid_Core_World_EnemyFramePhaseDependencies_6, Player);
    }
    private void __StateVisit_SuperMetroid_Core_World_EnemyFramePhaseDependencies(global::SuperMetroid.Core.IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_World_EnemyFramePhaseDependencies(__visitor);
    }
}
#nullable restore
