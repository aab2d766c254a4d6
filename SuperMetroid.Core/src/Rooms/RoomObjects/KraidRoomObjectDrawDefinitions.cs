/*
 * Defines the collision shapes that Kraid's room objects stamp onto the room. Two one-cell shapes,
 * solid and open, and two air rows are shared between the crumble-stage table and the draw table.
 * Registration names the type, describes both enums and both dictionary types, and publishes every
 * shape and table as a catalogue member.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

#pragma warning disable S1104 // Public State Graph metadata fields must be writable by the restore lane.

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>The collision shapes Kraid's room objects set on the room.</summary>
internal static partial class KraidRoomObjectDrawDefinitions
{
    /// <summary>One solid room block.</summary>
    private static readonly RoomBlockShape SolidBlock =
        new([new(new(0, 0), RoomCollisionType.SolidBlock)]);

    /// <summary>One open room block.</summary>
    private static readonly RoomBlockShape OpenBlock =
        new([new(new(0, 0), RoomCollisionType.Air)]);

    /// <summary>The cleared ceiling row.</summary>
    private static readonly RoomBlockShape ClearedCeiling = RoomBlockShapes.Row(15, RoomCollisionType.Air);

    /// <summary>The cleared spike row.</summary>
    private static readonly RoomBlockShape ClearedSpikes = RoomBlockShapes.Row(22, RoomCollisionType.Air);

    /// <summary>The shape at each block-breakup stage.</summary>
    internal static readonly Dictionary<BlockBreakupStage, RoomBlockShape> CrumbleShapes = new()
    {
        [BlockBreakupStage.Rock] = SolidBlock,
        [BlockBreakupStage.Pieces] = SolidBlock,
        [BlockBreakupStage.Dust] = OpenBlock,
    };

    /// <summary>The shape of each Kraid room draw.</summary>
    internal static readonly Dictionary<KraidRoomDraw, RoomBlockShape> Shapes = new()
    {
        [KraidRoomDraw.CeilingBackgroundLeftEdge] = OpenBlock,
        [KraidRoomDraw.CeilingBackgroundOddColumn] = OpenBlock,
        [KraidRoomDraw.CeilingBackgroundEvenColumn] = OpenBlock,
        [KraidRoomDraw.SpikeBackgroundLeftColumn] = OpenBlock,
        [KraidRoomDraw.SpikeBackgroundRightColumn] = OpenBlock,
        [KraidRoomDraw.ClearCeiling] = ClearedCeiling,
        [KraidRoomDraw.ClearSpikes] = ClearedSpikes,
    };

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(KraidRoomObjectDrawDefinitions)))
        {
            return;
        }

        __registry.Name(typeof(KraidRoomObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDrawDefinitions", Array.Empty<Type>()));
        __registry.Enum<BlockBreakupStage>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage", Array.Empty<Type>()), false);
        __registry.Dictionary<BlockBreakupStage, RoomBlockShape>();
        __registry.Enum<KraidRoomDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw", Array.Empty<Type>()), false);
        __registry.Dictionary<KraidRoomDraw, RoomBlockShape>();
        __registry.Enum<BlockBreakupStage>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.BlockBreakupStage", Array.Empty<Type>()), false);
        __registry.Dictionary<BlockBreakupStage, RoomBlockShape>();
        __registry.Enum<KraidRoomDraw>(new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomDraw", Array.Empty<Type>()), false);
        __registry.Dictionary<KraidRoomDraw, RoomBlockShape>();
        // Each lambda reads its field when the catalogue asks for it.
        __registry.Catalog(typeof(KraidRoomObjectDrawDefinitions), new StateGraphName("SuperMetroid.Core.Rooms.RoomObjects.KraidRoomObjectDrawDefinitions", Array.Empty<Type>()), new StateGraphCatalogMember[]{new StateGraphCatalogMember("ClearedCeiling", () => ClearedCeiling), new StateGraphCatalogMember("ClearedSpikes", () => ClearedSpikes), new StateGraphCatalogMember("CrumbleShapes", () => CrumbleShapes), new StateGraphCatalogMember("OpenBlock", () => OpenBlock), new StateGraphCatalogMember("Shapes", () => Shapes), new StateGraphCatalogMember("SolidBlock", () => SolidBlock)});
    }

    /// <summary>
    /// This runs after every field above, so the tables are filled by the time Mark sees the type.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(KraidRoomObjectDrawDefinitions));
}
