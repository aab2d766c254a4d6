/*
 * Builds fixed enemy placement tables for the Ceres rooms as static, read-only definitions, with
 * one default form and one WhenAreaBossDead form for each room name. Each definition pairs a name
 * string, always the same text as its property name, with an array of RoomEnemyPlacement records.
 * Each record gives an enemy id, a room-pixel position, contact, processing and presence flags, a
 * frame-hitbox collision switch and spawn settings. A private HallwayDoors array holds a door pair
 * that several rooms share, and Lists gathers all twelve definitions into one array. Everything is
 * built by static initializers, so the file depends on those initializers running in the order
 * written.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Text.Json.Serialization.Metadata;
using System.Runtime.CompilerServices;
using System.Buffers;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Areas.Ceres;

namespace SuperMetroid.Core.World.RoomStates;

internal static partial class CeresRoomEnemyPopulationDefinitions
{
    /// <summary>
    /// Two CeresDoor placements on the row y 127: the one at x 32 spawns with
    /// HorizontalDirection.Right and the one at x 480 with Left. The same array reference goes to
    /// five definitions below, so editing an entry here changes all five rooms; a room that needs
    /// different doors must get its own array, as MagnetStairs does. This must stay above every
    /// property that uses it, because static initializers run in textual order and a later position
    /// would give those definitions a null array.
    /// </summary>
    private static readonly RoomEnemyPlacement[] HallwayDoors =
    [
        new(
            EnemyDefinitionId.CeresDoor,
            EnemyPlacing.At(new Position16<RoomPixels>(32, 127)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.OffScreen | EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Right)),
        new(
            EnemyDefinitionId.CeresDoor,
            EnemyPlacing.At(new Position16<RoomPixels>(480, 127)),
            EnemyContact.SolidToSamus,
            EnemyProcessing.OffScreen | EnemyProcessing.Animates,
            EnemyPresence.None,
            CollidesByFrameHitboxes: false,
            SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Left)),
    ];

    /// <summary>
    /// Two entries sit almost on the same spot: the elevator door at (232, 631) and a CeresDoor
    /// facing Left, offset by (-8, +8) at (224, 639). Both are SolidToSamus and keep processing off
    /// screen. CeresElevatorWhenAreaBossDead repeats the elevator door unchanged and places a
    /// CeresElevatorRoomWall at (224, 639) where this CeresDoor is.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresElevatorDefault { get; } = new(
        "CeresElevatorDefault",
        [
            new(
                EnemyDefinitionId.CeresElevatorDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(232, 631)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(224, 639)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Left)),
        ]);

    /// <summary>
    /// Uses the shared HallwayDoors pair unchanged. Its WhenAreaBossDead form does not use that
    /// array and instead lists the same two doors again after its steam vents.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FallingTileDefault { get; } = new(
        "FallingTileDefault",
        HallwayDoors);

    /// <summary>
    /// Keeps its own door array rather than HallwayDoors because the second door sits at (224,
    /// 383), not (480, 127); only the first entry matches the shared pair.
    /// MagnetStairsWhenAreaBossDead begins with these same two entries in the same order.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition MagnetStairsDefault { get; } = new(
        "MagnetStairsDefault",
        [
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(32, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Right)),
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(224, 383)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Left)),
        ]);

    /// <summary>
    /// Uses the shared HallwayDoors pair, and its WhenAreaBossDead form uses it too, so this room's
    /// placements are the same in both states.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition DeadScientistDefault { get; } = new(
        "DeadScientistDefault",
        HallwayDoors);

    /// <summary>
    /// Both forms of this room also point at HallwayDoors; the two properties differ only in the
    /// name string passed in.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresRidleyHallwayDefault { get; } = new(
        "CeresRidleyHallwayDefault",
        HallwayDoors);

    /// <summary>
    /// The RidleyCeres entry has EnemyContact.None, while the room door is SolidToSamus. Both keep
    /// processing off screen and use EnemySpawnSettings.None. This door is a CeresRidleyRoomDoor at
    /// x 16 rather than the CeresDoor type used elsewhere, so it takes no direction setting. The
    /// WhenAreaBossDead form keeps only this door.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresRidleyDefault { get; } = new(
        "CeresRidleyDefault",
        [
            new(
                EnemyDefinitionId.RidleyCeres,
                EnemyPlacing.At(new Position16<RoomPixels>(186, 171)),
                EnemyContact.None,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
            new(
                EnemyDefinitionId.CeresRidleyRoomDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(16, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
        ]);

    /// <summary>
    /// Thirteen entries: the elevator door, a CeresElevatorRoomWall at the spot where the default
    /// form has a CeresDoor, then eleven SteamVent entries. The vents have EnemyContact.None and
    /// EnemyProcessing.Animates without OffScreen, unlike the door and wall. A vent's variant does
    /// not follow its x side: at y 108 the vent at x 94 is RotatingElevatorLeft, while at y 200 the
    /// Left vent is at x 158. Edits must copy each pairing as written. Rows 392, 408 and 600 each
    /// hold a single vent.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresElevatorWhenAreaBossDead { get; } = new(
        "CeresElevatorWhenAreaBossDead",
        [
            new(
                EnemyDefinitionId.CeresElevatorDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(232, 631)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
            new(
                EnemyDefinitionId.CeresElevatorRoomWall,
                EnemyPlacing.At(new Position16<RoomPixels>(224, 639)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(94, 108)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorLeft)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(162, 108)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(158, 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorLeft)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(98, 200)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(94, 296)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorLeft)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(162, 296)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(158, 392)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorLeft)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(98, 408)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(94, 504)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorLeft)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(162, 504)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(114, 600)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.RotatingElevatorRight)),
        ]);

    /// <summary>
    /// Eleven SteamVent entries come before the two doors. The doors repeat HallwayDoors entry for
    /// entry instead of referencing that array, so a change to HallwayDoors does not reach this
    /// list. The variants follow the layout: four Up vents from x 160 to 352 at y 204 or 188, five
    /// Down vents at y 66 spaced 64 apart from x 128 to 384, a Right vent at (72, 168) and a Left
    /// vent at (440, 168). Like the other vents, they animate but are not processed off screen.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition FallingTileWhenAreaBossDead { get; } = new(
        "FallingTileWhenAreaBossDead",
        [
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(160, 204)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(224, 188)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(288, 188)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(352, 204)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(440, 168)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Left)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(128, 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Down)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(192, 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Down)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(256, 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Down)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(320, 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Down)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(384, 66)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Down)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(72, 168)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Right)),
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(32, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Right)),
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(480, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Left)),
        ]);

    /// <summary>
    /// The two doors match MagnetStairsDefault exactly. Five vents follow: three Up, one Right at
    /// (194, 176) and one Left at (62, 304). This list puts the doors first, the reverse of
    /// FallingTileWhenAreaBossDead, which puts them last.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition MagnetStairsWhenAreaBossDead { get; } = new(
        "MagnetStairsWhenAreaBossDead",
        [
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(32, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Right)),
            new(
                EnemyDefinitionId.CeresDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(224, 383)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresDoorSpawnSettings(HorizontalDirection.Left)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(112, 156)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(194, 176)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Right)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(120, 278)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(62, 304)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Left)),
            new(
                EnemyDefinitionId.SteamVent,
                EnemyPlacing.At(new Position16<RoomPixels>(136, 404)),
                EnemyContact.None,
                EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: new CeresSteamSpawnSettings(CeresSteamVariant.Up)),
        ]);

    /// <summary>
    /// Gives the same placements as DeadScientistDefault through the shared HallwayDoors reference;
    /// only the name string differs.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition DeadScientistWhenAreaBossDead { get; } = new(
        "DeadScientistWhenAreaBossDead",
        HallwayDoors);

    /// <summary>
    /// Gives the same placements as CeresRidleyHallwayDefault through HallwayDoors, so this state
    /// changes nothing for this room.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresRidleyHallwayWhenAreaBossDead { get; } = new(
        "CeresRidleyHallwayWhenAreaBossDead",
        HallwayDoors);

    /// <summary>
    /// Holds only the CeresRidleyRoomDoor from CeresRidleyDefault, with the same position, flags
    /// and spawn settings; the RidleyCeres entry is absent in this form.
    /// </summary>
    internal static PlacedRoomEnemyPopulationDefinition CeresRidleyWhenAreaBossDead { get; } = new(
        "CeresRidleyWhenAreaBossDead",
        [
            new(
                EnemyDefinitionId.CeresRidleyRoomDoor,
                EnemyPlacing.At(new Position16<RoomPixels>(16, 127)),
                EnemyContact.SolidToSamus,
                EnemyProcessing.OffScreen | EnemyProcessing.Animates,
                EnemyPresence.None,
                CollidesByFrameHitboxes: false,
                SpawnSettings: EnemySpawnSettings.None),
        ]);

    /// <summary>
    /// Collects all twelve definitions as RoomEnemyPopulationDefinition elements: the six default
    /// forms first, then the six WhenAreaBossDead forms in the same room order. So index i and
    /// index i + 6 share a room prefix; for example, index 2 is MagnetStairsDefault and index 8 is
    /// MagnetStairsWhenAreaBossDead. This must remain the last initializer in the file, because it
    /// reads the properties above during class initialization and any property declared after it
    /// would be stored here as null. A definition left out of this array is not part of Lists, even
    /// though its property exists.
    /// </summary>
    internal static RoomEnemyPopulationDefinition[] Lists { get; } =
    [
        CeresElevatorDefault,
        FallingTileDefault,
        MagnetStairsDefault,
        DeadScientistDefault,
        CeresRidleyHallwayDefault,
        CeresRidleyDefault,
        CeresElevatorWhenAreaBossDead,
        FallingTileWhenAreaBossDead,
        MagnetStairsWhenAreaBossDead,
        DeadScientistWhenAreaBossDead,
        CeresRidleyHallwayWhenAreaBossDead,
        CeresRidleyWhenAreaBossDead,
    ];
}
