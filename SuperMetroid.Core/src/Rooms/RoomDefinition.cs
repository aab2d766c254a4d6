/*
 * Describes one room as an immutable record and lets a state graph write it, read it back and walk
 * through it. The catalog builds a room from its name, area, map position and size, which go into
 * a nested place record. That nested record starts with the ground table's entry for the area, and
 * init setters can then replace the ground or the other behaviours. For state, the registry stores
 * delegates that write the room's six fields, rebuild it through a private reader constructor that
 * reads them in the same order, and visit its child nodes.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;
using System.Collections.Immutable;

namespace SuperMetroid.Core.Rooms;

/// <summary>
/// One cataloged room: its room-select name, area, map position, screen size, the ground one walks on,
/// its camera lead, and the few behaviours it changes expressly.
/// </summary>
/// <remarks>
/// The record carries the room's place — its name, its area, its map position, its size — plus its ground,
/// camera lead, door transition style, and the X-ray and quake flags.
/// </remarks>
public sealed partial record RoomDefinition : IStateGraphNode
{
    /// <summary>
    /// Only code in this assembly can create a room this way. The camera lead, door transition and
    /// flags start at their field defaults until an object initializer sets them.
    /// </summary>
    internal RoomDefinition(string name, AreaId area, Position16<MapTiles> mapPosition, Extent16<RoomScreens> size)
    {
        // The constructor body runs before any object initializer, so Place already exists when
        // the Ground init setter runs. That setter then swaps in a copy of Place with the new
        // ground, so the whole room stays immutable.
        Place = new RoomPlace(name, area, mapPosition, size);
    }

    /// <summary>The room-select name of the room.</summary>
    public string Name => Place.Name;

    /// <summary>The area this room belongs to.</summary>
    public AreaId Area => Place.Area;

    /// <summary>Where the room sits on its area's map grid, in map tiles.</summary>
    public Position16<MapTiles> MapPosition => Place.MapPosition;

    /// <summary>How many screens the room is, across and down.</summary>
    public Extent16<RoomScreens> Size => Place.Size;

    /// <summary>The place parts of the definition — name, area, map position, size and ground.</summary>
    private RoomPlace Place { init; get; }

    /// <summary>The ground this room's feet walk on, as a Movement Abstract datum.</summary>
    internal RoomGround Ground { get => Place.Ground; init => Place = Place with { Ground = value }; }

    /// <summary>How the camera leads a hero walking this room.</summary>
    /// <remarks>
    /// Defaults to <see cref="RoomCameraLeads.Standard"/> unless the catalog sets another lead.
    /// </remarks>
    private readonly RoomCameraLead cameraLead = RoomCameraLeads.Standard;

    /// <summary>How the camera leads a hero walking this room.</summary>
    public RoomCameraLead CameraLead { get => cameraLead; internal init => cameraLead = value; }

    /// <summary>How this room sequences its door transition.</summary>
    private readonly RoomDoorTransitionStyle doorTransition;

    /// <summary>
    /// An internal init setter, so only this assembly can pick a style. A room that never sets one
    /// keeps the enum's default value.
    /// </summary>
    public RoomDoorTransitionStyle DoorTransition { get => doorTransition; internal init => doorTransition = value; }

    /// <summary>Whether this room suppresses its X-ray background colours.</summary>
    private readonly bool xrayHidesBackground;

    /// <summary>
    /// Stays false unless the catalog's initializer sets it. The same holds for the other two flags
    /// below.
    /// </summary>
    public bool XrayHidesBackground { get => xrayHidesBackground; internal init => xrayHidesBackground = value; }

    /// <summary>Whether the X-ray sweep this room loads leaves every block invisible.</summary>
    private readonly bool xrayRevealsNoBlocks;

    public bool XrayRevealsNoBlocks { get => xrayRevealsNoBlocks; internal init => xrayRevealsNoBlocks = value; }

    /// <summary>Whether this room's quakes are silent.</summary>
    private readonly bool quakesAreSilent;

    public bool QuakesAreSilent { get => quakesAreSilent; internal init => quakesAreSilent = value; }

    private sealed partial record RoomPlace : IStateGraphNode
    {
        /// <summary>
        /// Keeps the place values in explicit readonly fields instead of positional record
        /// properties. The four parameters match the Deconstruct method below.
        /// </summary>
        public RoomPlace(
            string Name,
            AreaId Area,
            Position16<MapTiles> MapPosition,
            Extent16<RoomScreens> Size)
        {
            name = Name;
            area = Area;
            mapPosition = MapPosition;
            size = Size;
            // Seeds the ground from the area's entry in the shared ground table, so every room in
            // an area gets the same ground unless Ground is set later. The table must have an
            // entry for the area being built.
            ground = RoomGroundDefinitions.AreaGrounds[Area];
        }

        public string Name { get => name; init => name = value; }

        public AreaId Area { get => area; init => area = value; }

        public Position16<MapTiles> MapPosition { get => mapPosition; init => mapPosition = value; }
        public Extent16<RoomScreens> Size { get => size; init => size = value; }
        readonly string name;
        readonly AreaId area;
        readonly Position16<MapTiles> mapPosition;
        readonly Extent16<RoomScreens> size;

        /// <summary>The ground this room's feet walk on, as a Movement Abstract datum.</summary>
        internal RoomGround Ground { get => ground; init => ground = value; }
        /// <summary>
        /// The Ground init setter overwrites this table-derived value, and it is the only way to
        /// give one room a different ground from its area.
        /// </summary>
        readonly RoomGround ground;

        /// <summary>
        /// Gives out the four constructor values but not Ground, so deconstructing and rebuilding a
        /// place brings back the area's table ground and not an overridden one.
        /// </summary>
        public void Deconstruct(out string Name, out AreaId Area, out Position16<MapTiles> MapPosition, out Extent16<RoomScreens> Size)
        {
            Name = this.Name;
            Area = this.Area;
            MapPosition = this.MapPosition;
            Size = this.Size;
        }

        /// <summary>
        /// Describing the node hands the work to the static registration below, so interface calls
        /// and direct calls register it the same way.
        /// </summary>
        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        /// <summary>
        /// There are five field keys for the stored state, with Ground last. The argument keys
        /// below wrap each name in parentheses, which keeps their keys apart from these.
        /// </summary>
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "Name");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "Area");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "MapPosition");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_3 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "Size");

        private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_4 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "Ground");

        /// <summary>
        /// Argument keys label the four constructor inputs, so a reader can rebuild the place
        /// through its constructor before reading the stored state.
        /// </summary>
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "(Name)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "(Area)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "(MapPosition)");

        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_3 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace", "(Size)");

        /// <summary>
        /// Writes a block of four argument fields and then the five-field stored block. A reader
        /// sees Name, Area, MapPosition and Size twice, and Ground only in the second block.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(IStateGraphWriter __writer)
        {
            // Announces four fields, which must match the four Field and write pairs that follow.
            __writer.Fields(4);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_0);
            __writer.Write(Name);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_1);
            // Area is an enum, so it goes through the enum writer. The registration below also
            // records AreaId for this reason.
            __writer.WriteEnum(Area);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_2);
            __writer.WriteValue(MapPosition);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_3);
            __writer.WriteValue(Size);
            // Appends the own-state block right after the arguments, so any reader has to take
            // both blocks in this order.
            __StateWriteOwn_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(IStateGraphWriter __writer)
        {
            // Five fields: the four place values plus Ground, in the same order as the field keys
            // above.
            __writer.Fields(5);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_0);
            __writer.Write(Name);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_1);
            __writer.WriteEnum(Area);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_2);
            __writer.WriteValue(MapPosition);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_3);
            __writer.WriteValue(Size);
            __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_4);
            // Ground goes through the general object writer, not the value writer, so it is
            // handled as a node in its own right.
            __writer.Write(Ground);
        }

        /// <summary>
        /// Only Name and Ground are visited as children. The area enum and the two spatial values
        /// are written but never walked.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(IStateGraphVisitor __visitor)
        {
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_0, Name);
            __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace_4, Ground);
        }

        /// <summary>
        /// This public visit entry adds nothing beyond the own visit, because the place record has
        /// no base state to walk.
        /// </summary>
        private void __StateVisit_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(IStateGraphVisitor __visitor)
        {
            __StateVisitOwn_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(__visitor);
        }

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            // A false result from Begin stops the method before anything is registered, and the
            // dependent types below are skipped as well.
            if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomDefinition.RoomPlace)))
                return;

            // The registered delegates write through the restore-order writer, rebuild through a
            // reader constructor that takes a default restore argument, and visit through the
            // visit method.
            __registry.Node<global::SuperMetroid.Core.Rooms.RoomDefinition.RoomPlace>(new StateGraphName("SuperMetroid.Core.Rooms.RoomDefinition+RoomPlace"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.RoomDefinition.RoomPlace __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(__writer), (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Rooms.RoomDefinition.RoomPlace(__reader, default), (global::SuperMetroid.Core.Rooms.RoomDefinition.RoomPlace __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomDefinition_RoomPlace(__visitor));
            // Registers the enum and both spatial types that the writer stores, so the registry
            // can handle every value a place writes.
            __registry.Enum<global::SuperMetroid.Core.Progression.AreaId>(new StateGraphName("SuperMetroid.Core.Progression.AreaId"));
            global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.MapTiles>.__StateRegister(__registry);
            global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.RoomScreens>.__StateRegister(__registry);
        }
    }

    /// <summary>
    /// The six field keys for the room follow the order in which the writer emits them and the
    /// reader constructor consumes them.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_0 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "Place");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_1 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "CameraLead");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_2 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "DoorTransition");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_3 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "XrayHidesBackground");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_4 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "XrayRevealsNoBlocks");

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Rooms_RoomDefinition_5 = new StateGraphField("SuperMetroid.Core.Rooms.RoomDefinition", "QuakesAreSilent");

    /// <summary>
    /// The room has no constructor-argument block: its restore order is just its own six fields.
    /// </summary>
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomDefinition(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Rooms_RoomDefinition(__writer);
    }

    private void __StateWriteOwn_SuperMetroid_Core_Rooms_RoomDefinition(IStateGraphWriter __writer)
    {
        // The count must match the six pairs that follow and the reader constructor's own count of
        // six.
        __writer.Fields(6);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_0);
        // Place is written as a nested node, so ground and position data travel inside it and not
        // as fields of the room.
        __writer.Write(Place);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_1);
        // The camera lead is a value and the door transition an enum, and the reader constructor
        // reads each one back with the matching read call.
        __writer.WriteValue(CameraLead);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_2);
        __writer.WriteEnum(DoorTransition);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_3);
        // The three flags are written as plain scalars in the same order as the keys above.
        __writer.WriteScalar(XrayHidesBackground);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_4);
        __writer.WriteScalar(XrayRevealsNoBlocks);
        __writer.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_5);
        __writer.WriteScalar(QuakesAreSilent);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Rooms_RoomDefinition(IStateGraphVisitor __visitor)
    {
        // Place is the only child visited. The camera lead and the flags are written but not
        // walked.
        __visitor.Child(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_0, Place);
    }

    private void __StateVisit_SuperMetroid_Core_Rooms_RoomDefinition(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Rooms_RoomDefinition(__visitor);
    }

    /// <summary>
    /// Marks this constructor as setting every required member, so the reader can create an
    /// instance without an object initializer.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private RoomDefinition(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new instance to the reader before any field is read. Field initializers have
        // already run, so cameraLead holds the standard lead until it is read below.
        __reader.Created(this);
        __reader.Fields(6);
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_0);
        // Reads the whole place node, ground included, so the Ground init setter is not called
        // during a restore.
        Place = __reader.Read<RoomDefinition.RoomPlace>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_1);
        // Each read follows the writer's order and kind: value, enum, then three scalars.
        // Reordering either side breaks the match between them.
        CameraLead = __reader.Read<RoomCameraLead>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_2);
        DoorTransition = __reader.ReadEnum<RoomDoorTransitionStyle>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_3);
        XrayHidesBackground = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_4);
        XrayRevealsNoBlocks = __reader.ReadScalar<bool>();
        __reader.Field(__StateField_SuperMetroid_Core_Rooms_RoomDefinition_5);
        QuakesAreSilent = __reader.ReadScalar<bool>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    /// <summary>
    /// The room registers itself, then its door transition enum and its nested place type.
    /// Registering the place in turn registers the area enum and the spatial types.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.Core.Rooms.RoomDefinition)))
            return;

        // The reader delegate calls the private reader constructor with a default restore
        // argument, just as the place registration does.
        __registry.Node<global::SuperMetroid.Core.Rooms.RoomDefinition>(new StateGraphName("SuperMetroid.Core.Rooms.RoomDefinition"), (global::SuperMetroid.Core.IStateGraphWriter __writer, global::SuperMetroid.Core.Rooms.RoomDefinition __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Rooms_RoomDefinition(__writer), (global::SuperMetroid.Core.IStateGraphReader __reader) => new global::SuperMetroid.Core.Rooms.RoomDefinition(__reader, default), (global::SuperMetroid.Core.Rooms.RoomDefinition __value, global::SuperMetroid.Core.IStateGraphVisitor __visitor) => __value.__StateVisit_SuperMetroid_Core_Rooms_RoomDefinition(__visitor));
        __registry.Enum<global::SuperMetroid.Core.Rooms.RoomDoorTransitionStyle>(new StateGraphName("SuperMetroid.Core.Rooms.RoomDoorTransitionStyle"));
        // Registers the place type that the room writes as its first field.
        RoomDefinition.RoomPlace.__StateRegister(__registry);
    }
}
