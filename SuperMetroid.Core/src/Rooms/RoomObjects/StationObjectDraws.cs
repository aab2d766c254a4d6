/*
 * Maps each station draw frame to the block shape it occupies in the room and publishes that table
 * as the "station" draw family. Shapes are built from single cells, rectangles, rows and lines,
 * some joined from shared pieces, and then assigned to draw frames in Shapes. The family's shape
 * function looks each frame up in that table. Both static classes also register their types and
 * catalog their members for the state graph.
 */
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

[StateGraph]
internal static partial class StationObjectDrawDefinitions
{
    /// <summary>
    /// The origin cell plus the cell at x -1, both solid. All three map brightness draws share this
    /// shape.
    /// </summary>
    private static readonly RoomBlockShape MapDisplay = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(-1, 0), RoomCollisionType.SolidBlock)]);

    /// <summary>
    /// A solid origin cell with a Slope cell at offset (0, -1). The energy and missile brightness
    /// draws share this shape.
    /// </summary>
    private static readonly RoomBlockShape ResourceDisplay = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(0, -1), RoomCollisionType.Slope)]);

    /// <summary>
    /// An Air rectangle from (0, -4) with extent (2, 4). It and the cap are used by both pod
    /// shapes, so both must be declared above them: static initializers run in textual order, and a
    /// later field would still be null when read.
    /// </summary>
    private static readonly RoomBlockShape SavePodShaft =
        RoomBlockShapes.Rectangle(new(0, -4), new(2, 4), RoomCollisionType.Air);

    /// <summary>
    /// A solid rectangle from (0, -5), one step further in y than the shaft's start, with extent
    /// (2, 1).
    /// </summary>
    private static readonly RoomBlockShape SavePodCap =
        RoomBlockShapes.Rectangle(new(0, -5), new(2, 1), RoomCollisionType.SolidBlock);

    /// <summary>
    /// The idle and active pods differ only in their base. Idle has a SpecialBlock then a
    /// SolidBlock, while active has two SolidBlocks.
    /// </summary>
    private static readonly RoomBlockShape SavePodIdle = RoomBlockShapes.Joined(
    [
        RoomBlockShapes.Line(Axis.Horizontal, [RoomCollisionType.SpecialBlock, RoomCollisionType.SolidBlock]),
        SavePodShaft,
        SavePodCap
    ]);

    private static readonly RoomBlockShape SavePodActive = RoomBlockShapes.Joined(
    [
        RoomBlockShapes.Row(2, RoomCollisionType.SolidBlock),
        SavePodShaft,
        SavePodCap
    ]);

    /// <summary>
    /// A mirror pair: right retracted adds a solid cell 3 left of the origin, and left retracted
    /// adds one 3 to the right. Both extended map draws share a single solid block.
    /// </summary>
    private static readonly RoomBlockShape MapRightRetracted = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(-3, 0), RoomCollisionType.SolidBlock)]);

    private static readonly RoomBlockShape MapLeftRetracted = new([
        new RoomBlockShapeCell(new(0, 0), RoomCollisionType.SolidBlock),
        new RoomBlockShapeCell(new(3, 0), RoomCollisionType.SolidBlock)]);

    private static readonly RoomBlockShape MapExtended =
        RoomBlockShapes.Block(RoomCollisionType.SolidBlock);

    /// <summary>
    /// Each resource piece is one block: SpecialBlock when retracted, SolidBlock when extended.
    /// </summary>
    private static readonly RoomBlockShape ResourceRetracted =
        RoomBlockShapes.Block(RoomCollisionType.SpecialBlock);

    private static readonly RoomBlockShape ResourceExtended =
        RoomBlockShapes.Block(RoomCollisionType.SolidBlock);

    /// <summary>
    /// The dim, lit and bright variants share one shape, so those animation beats change the
    /// picture but not the shape. Every draw the station animations use has an entry here. This is
    /// declared after all the shapes it reads.
    /// </summary>
    internal static readonly IReadOnlyDictionary<StationDraw, RoomBlockShape> Shapes =
        new Dictionary<StationDraw, RoomBlockShape>
        {
            [StationDraw.MapDim] = MapDisplay,
            [StationDraw.MapLit] = MapDisplay,
            [StationDraw.MapBright] = MapDisplay,
            [StationDraw.MapRightRetracted] = MapRightRetracted,
            [StationDraw.MapRightExtended] = MapExtended,
            [StationDraw.MapLeftRetracted] = MapLeftRetracted,
            [StationDraw.MapLeftExtended] = MapExtended,
            [StationDraw.EnergyDim] = ResourceDisplay,
            [StationDraw.EnergyLit] = ResourceDisplay,
            [StationDraw.EnergyBright] = ResourceDisplay,
            [StationDraw.MissileDim] = ResourceDisplay,
            [StationDraw.MissileLit] = ResourceDisplay,
            [StationDraw.MissileBright] = ResourceDisplay,
            [StationDraw.ResourceRightRetracted] = ResourceRetracted,
            [StationDraw.ResourceRightExtended] = ResourceExtended,
            [StationDraw.ResourceLeftRetracted] = ResourceRetracted,
            [StationDraw.ResourceLeftExtended] = ResourceExtended,
            [StationDraw.SaveIdle] = SavePodIdle,
            [StationDraw.SaveLit] = SavePodActive,
            [StationDraw.SaveDark] = SavePodActive
        };

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(StationObjectDrawDefinitions));

    /// <summary>
    /// Returns early if Begin declines. Otherwise it names the class, registers the draw map and
    /// catalogs every shape by name, private pieces included.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StationObjectDrawDefinitions)))
            return;
        __registry.Name(typeof(StationObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationObjectDrawDefinitions", global::System.Type.EmptyTypes));
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        __registry.Map<StationDraw, RoomBlockShape>();
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        __registry.Map<StationDraw, RoomBlockShape>();
        __registry.Catalog(typeof(StationObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationObjectDrawDefinitions", global::System.Type.EmptyTypes),
            new StateGraphCatalogMember("MapDisplay", static () => MapDisplay),
            new StateGraphCatalogMember("MapExtended", static () => MapExtended),
            new StateGraphCatalogMember("MapLeftRetracted", static () => MapLeftRetracted),
            new StateGraphCatalogMember("MapRightRetracted", static () => MapRightRetracted),
            new StateGraphCatalogMember("ResourceDisplay", static () => ResourceDisplay),
            new StateGraphCatalogMember("ResourceExtended", static () => ResourceExtended),
            new StateGraphCatalogMember("ResourceRetracted", static () => ResourceRetracted),
            new StateGraphCatalogMember("SavePodActive", static () => SavePodActive),
            new StateGraphCatalogMember("SavePodCap", static () => SavePodCap),
            new StateGraphCatalogMember("SavePodIdle", static () => SavePodIdle),
            new StateGraphCatalogMember("SavePodShaft", static () => SavePodShaft),
            new StateGraphCatalogMember("Shapes", static () => Shapes));
    }
}

[StateGraph]
internal static partial class StationObjectDraws
{
    /// <summary>
    /// The family is named "station", and each frame's shape comes from Shapes through
    /// RoomObjectDrawFamily.Defined.
    /// </summary>
    internal static RoomObjectDrawFamily<StationDraw> Family { get; } = new(
        name: "station",
        shape: static frame => RoomObjectDrawFamily<StationDraw>.Defined(StationObjectDrawDefinitions.Shapes, frame));

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(StationObjectDraws));

    /// <summary>
    /// Registers the draw enum and the family type, then catalogs Family through a lambda that
    /// reads it.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(StationObjectDraws)))
            return;
        __registry.Name(typeof(StationObjectDraws), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationObjectDraws", global::System.Type.EmptyTypes));
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        RoomObjectDrawFamily<StationDraw>.__StateRegister(__registry);
        __registry.Enum<StationDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationDraw", global::System.Type.EmptyTypes));
        RoomObjectDrawFamily<StationDraw>.__StateRegister(__registry);
        __registry.Catalog(typeof(StationObjectDraws), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.StationObjectDraws", global::System.Type.EmptyTypes),
            new StateGraphCatalogMember("Family", static () => Family));
    }
}
