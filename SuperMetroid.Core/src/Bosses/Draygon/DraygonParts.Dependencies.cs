/*
 * Holds the nine services that Draygon's parts use, and saves, restores and walks them as one node
 * in the state graph. Writing sends a field count of 9, then each property's field key and value
 * in declaration order. The reader constructor reads them back in that same order. The visitor
 * reports each property as a child under the same keys. __StateRegister ties the writer, the
 * reader constructor and the visitor to one stable type name. Adding, removing or reordering a
 * property means changing all four sequences and the field keys together.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.EffectActors;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Fx;

namespace SuperMetroid.Core.Bosses.Draygon;

internal sealed partial record DraygonPartsDependencies : IStateGraphNode
{
    /// <summary>
    /// Every property is required and init-only, so a normal construction must set all nine, and
    /// none can be replaced after construction.
    /// </summary>
    public required EnemyRoomBinding Room { get; init; }
    public required EnemyProjectileEngine Projectiles { get; init; }
    public required RoomEarthquake Earthquake { get; init; }
    public required RoomEffectActors EffectActors { get; init; }
    public required EnemyPresentation Presentation { get; init; }
    public required EnemyFrameContext FrameContext { get; init; }
    public required EnemyAudioQueue Audio { get; init; }
    public required DraygonShots Shots { get; init; }
    public required EnemyPlaces Places { get; init; }
    /// <summary>
    /// The record has no base type with saved state, so the restore order is just its own fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(__writer);
    }
    private void __StateWriteOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(IStateGraphWriter __writer)
    {
        // The count of 9 must match the number of Field/Write pairs below and the count the reader
        // constructor expects, or restoring reads past or short of this node's data.
        __writer.Fields(9);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_0);
        // Each service is written as a graph value rather than copied inline, and the writer
        // handles how the referenced object is stored.
        __writer.Write(Room);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_1);
        __writer.Write(Projectiles);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_2);
        __writer.Write(Earthquake);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_3);
        __writer.Write(EffectActors);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_4);
        __writer.Write(Presentation);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_5);
        __writer.Write(FrameContext);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_6);
        __writer.Write(Audio);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_7);
        __writer.Write(Shots);
        __writer.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_8);
        __writer.Write(Places);
    }

    /// <summary>
    /// Lists the nine services as children under the same field keys that the writer uses, so a
    /// graph walk reaches every object these parts depend on.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_0, Room);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_1, Projectiles);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_2, Earthquake);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_3, EffectActors);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_4, Presentation);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_5, FrameContext);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_6, Audio);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_7, Shots);
        __visitor.Child(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_8, Places);
    }

    private void __StateVisit_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(__visitor);
    }

    /// <summary>
    /// This empty constructor is for normal construction, where the object initializer supplies the
    /// required properties.
    /// </summary>
    public DraygonPartsDependencies()
    {
    }

    /// <summary>
    /// SetsRequiredMembers lets the registry create an instance through this constructor without an
    /// object initializer, because the constructor assigns all nine properties itself.
    /// </summary>
    [global::System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private DraygonPartsDependencies(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The new instance is handed to the reader before any field is read, so the reader has it
        // in hand before its children are read.
        __reader.Created(this);
        __reader.Fields(9);
        // Each Field call names the key expected next, and each Read must follow the writer's
        // order exactly: Room first and Places last.
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_0);
        Room = __reader.Read<EnemyRoomBinding>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_1);
        Projectiles = __reader.Read<EnemyProjectileEngine>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_2);
        Earthquake = __reader.Read<RoomEarthquake>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_3);
        EffectActors = __reader.Read<RoomEffectActors>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_4);
        Presentation = __reader.Read<EnemyPresentation>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_5);
        FrameContext = __reader.Read<EnemyFrameContext>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_6);
        Audio = __reader.Read<EnemyAudioQueue>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_7);
        Shots = __reader.Read<DraygonShots>();
        __reader.Field(__StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_8);
        Places = __reader.Read<EnemyPlaces>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry)
    {
        __StateRegister(__registry);
    }

    /// <summary>
    /// Registers this type with a registry. If Begin returns false, it returns at once and
    /// registers nothing.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DraygonPartsDependencies))) return;
        // The Node call gives, in order, the stable name, a writer delegate, a factory that runs
        // the reader constructor with a default restore argument, a visitor delegate, and null as
        // the last argument.
        __registry.Node<DraygonPartsDependencies>(new StateGraphName("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies"), (__writer, __value) =>
        {
            __value.__StateWriteRestoreOrder_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(__writer);
        }, __reader => new DraygonPartsDependencies(__reader, default), (__value, __visitor) =>
        {
            __value.__StateVisit_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies(__visitor);
        }, null);
    }

    /// <summary>
    /// Each field key pairs this type's stable name with one property name, and these strings are
    /// what the writer and reader match on.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_0 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Room");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_1 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Projectiles");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_2 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Earthquake");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_3 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "EffectActors");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_4 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Presentation");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_5 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "FrameContext");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_6 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Audio");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_7 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Shots");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Bosses_Draygon_DraygonPartsDependencies_8 = new("SuperMetroid.Core.Bosses.Draygon.DraygonPartsDependencies", "Places");
}
