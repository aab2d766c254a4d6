/*
 * Builds the block-collision shapes for an eater, one for each draw state, and registers them by
 * name with the state-graph registry. The static constructor first makes a four-cell mouth row in
 * two forms (waiting and chewing) and a four-cell spike-air foliage row for floor and for ceiling.
 * It then joins a mouth with a foliage row into four side-and-state shapes and maps every
 * SamusEaterDraw value to one of them. The assignments must run in the order shown, because each
 * joined shape reads fields assigned above it.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

internal static partial class SamusEaterObjectDrawDefinitions
{
    static SamusEaterObjectDrawDefinitions()
    {
        // Waiting mouth: a horizontal row of solid, horizontal extension, special air and solid,
        // shifted by -2 on X so the row sits across the anchor column rather than starting at it.
        MouthWaiting = RoomBlockShapes.Moved(
            RoomBlockShapes.Line(Axis.Horizontal, [
                RoomCollisionType.SolidBlock, RoomCollisionType.HorizontalExtension,
                RoomCollisionType.SpecialAir, RoomCollisionType.SolidBlock
            ]),
            new Offset16<RoomBlocks>(-2, 0));
        // Chewing mouth: the same row and shift, but both middle cells are plain air, so only the
        // two outer solid cells remain.
        MouthChewing = RoomBlockShapes.Moved(
            RoomBlockShapes.Line(Axis.Horizontal, [
                RoomCollisionType.SolidBlock, RoomCollisionType.Air,
                RoomCollisionType.Air, RoomCollisionType.SolidBlock
            ]),
            new Offset16<RoomBlocks>(-2, 0));
        // Floor foliage: a 4 by 1 spike-air rectangle at Y offset -1. It uses the same -2 X offset
        // as the mouth, so it covers the same four columns.
        FloorFoliage = RoomBlockShapes.Rectangle(
            new Offset16<RoomBlocks>(-2, -1),
            new Extent16<RoomBlocks>(4, 1),
            RoomCollisionType.SpikeAir);
        // Mirrors the floor foliage with a Y offset of +1 for eaters on the ceiling.
        CeilingFoliage = RoomBlockShapes.Rectangle(
            new Offset16<RoomBlocks>(-2, 1),
            new Extent16<RoomBlocks>(4, 1),
            RoomCollisionType.SpikeAir);

        // These joins must come after the four part shapes above, since unassigned static readonly
        // fields would still hold null here.
        FloorIdle = RoomBlockShapes.Joined([MouthWaiting, FloorFoliage]);
        FloorChewing = RoomBlockShapes.Joined([MouthChewing, FloorFoliage]);
        CeilingIdle = RoomBlockShapes.Joined([MouthWaiting, CeilingFoliage]);
        CeilingChewing = RoomBlockShapes.Joined([MouthChewing, CeilingFoliage]);

        // All three teeth and fangs states on a side share that side's chewing shape, so they
        // collide the same way and differ only from the idle state.
        Shapes = new Dictionary<SamusEaterDraw, RoomBlockShape>
        {
            [SamusEaterDraw.FloorIdle] = FloorIdle,
            [SamusEaterDraw.FloorTeethPeeking] = FloorChewing,
            [SamusEaterDraw.FloorTeethBared] = FloorChewing,
            [SamusEaterDraw.FloorFangsOut] = FloorChewing,
            [SamusEaterDraw.CeilingIdle] = CeilingIdle,
            [SamusEaterDraw.CeilingTeethPeeking] = CeilingChewing,
            [SamusEaterDraw.CeilingTeethBared] = CeilingChewing,
            [SamusEaterDraw.CeilingFangsOut] = CeilingChewing
        };
        // Called only after every shape and the map are assigned; the result is kept in the flag
        // below.
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(SamusEaterObjectDrawDefinitions));
    }

    /// <summary>
    /// Part and combined shapes are private. Outside this class they are reached only through
    /// Shapes and the registry catalog.
    /// </summary>
    private static readonly RoomBlockShape MouthWaiting;
    private static readonly RoomBlockShape MouthChewing;
    private static readonly RoomBlockShape FloorFoliage;
    private static readonly RoomBlockShape CeilingFoliage;
    private static readonly RoomBlockShape FloorIdle;
    private static readonly RoomBlockShape FloorChewing;
    private static readonly RoomBlockShape CeilingIdle;
    private static readonly RoomBlockShape CeilingChewing;
    internal static readonly IReadOnlyDictionary<SamusEaterDraw, RoomBlockShape> Shapes;

    /// <summary>
    /// Nothing is registered when Begin returns false. Each catalog entry reads its field through a
    /// lambda, so the value is fetched when the registry calls it, not when registration runs.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusEaterObjectDrawDefinitions))) return;
        __registry.Name(typeof(SamusEaterObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions"));
        __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"));
        __registry.Map<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw, SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShape>();
        __registry.Enum<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw"));
        __registry.Map<SuperMetroid.Core.Rooms.RoomObjects.SamusEaterDraw, SuperMetroid.Core.Rooms.RoomObjects.RoomBlockShape>();
        __registry.Catalog(typeof(SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.SamusEaterObjectDrawDefinitions"), new StateGraphCatalogMember("CeilingChewing", () => CeilingChewing), new StateGraphCatalogMember("CeilingFoliage", () => CeilingFoliage), new StateGraphCatalogMember("CeilingIdle", () => CeilingIdle), new StateGraphCatalogMember("FloorChewing", () => FloorChewing), new StateGraphCatalogMember("FloorFoliage", () => FloorFoliage), new StateGraphCatalogMember("FloorIdle", () => FloorIdle), new StateGraphCatalogMember("MouthChewing", () => MouthChewing), new StateGraphCatalogMember("MouthWaiting", () => MouthWaiting), new StateGraphCatalogMember("Shapes", () => Shapes));
    }

    /// <summary>
    /// Holds the value returned by Mark at the end of the static constructor.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;
}
