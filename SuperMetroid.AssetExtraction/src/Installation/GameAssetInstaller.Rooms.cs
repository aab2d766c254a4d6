/*
 * Registers every room component: layouts, level streams, character, block and palette artwork,
 * scroll overreads, one component per kind of room object, the background tilemaps with the sky
 * pages, and the straddled terrain. Each is appended under its own name, so the list order follows
 * the order of these calls. All but the last take the cartridge address space through Extracted;
 * the straddled terrain uses only the directory.
 */
using SuperMetroid.AssetExtraction.Rooms;

namespace SuperMetroid.AssetExtraction.Installation;

public static partial class GameAssetInstaller
{
    /// <summary>The rooms' layouts, level data, tile artwork and overreads, and the pictures each room
    /// object borrows.</summary>
    static partial void AddRoomComponents(List<Component> components)
    {
        // Extracted wraps a method taking the address space and a directory, as the lambda further
        // down shows, into a named component.
        components.Add(Extracted("room-layouts", RoomVisualLayoutFiles.Extract));
        components.Add(Extracted("room-level-streams", RoomLevelStreamFiles.Extract));
        components.Add(Extracted("room-characters", RoomCharacterArtworkFiles.Extract));
        components.Add(Extracted("room-blocks", RoomMetatileArtworkFiles.Extract));
        components.Add(Extracted("room-palettes", RoomStaticPaletteArtworkFiles.Extract));
        components.Add(Extracted("room-scroll-overreads", RoomScrollOverreadFiles.Extract));
        components.Add(Extracted("room-object-shot-blocks", RoomObjectShotBlockVisualFiles.Extract));
        components.Add(Extracted("room-object-grapple-blocks", RoomObjectGrappleBlockVisualFiles.Extract));
        components.Add(Extracted("room-object-stations", RoomObjectStationVisualFiles.Extract));
        components.Add(Extracted("room-object-blue-doors", RoomObjectBlueDoorVisualFiles.Extract));
        components.Add(Extracted("room-object-colored-doors", RoomObjectColoredDoorVisualFiles.Extract));
        components.Add(Extracted("room-object-grey-doors", RoomObjectGreyDoorVisualFiles.Extract));
        components.Add(Extracted("room-object-eye-doors", RoomObjectEyeDoorVisualFiles.Extract));
        components.Add(Extracted("room-object-mother-brain-glass", RoomObjectMotherBrainGlassVisualFiles.Extract));
        components.Add(Extracted("room-object-noob-tube", RoomObjectNoobTubeVisualFiles.Extract));
        components.Add(Extracted("room-object-downward-gates", RoomObjectDownwardGateVisualFiles.Extract));
        components.Add(Extracted("room-object-elevator-platforms", RoomObjectElevatorPlatformVisualFiles.Extract));
        components.Add(Extracted("room-object-escape-gate", RoomObjectEscapeGateVisualFiles.Extract));
        components.Add(Extracted("room-object-bomb-torizo-hand", RoomObjectBombTorizoHandVisualFiles.Extract));
        components.Add(Extracted("room-object-draygon-cannons", RoomObjectDraygonCannonVisualFiles.Extract));
        components.Add(Extracted("room-object-phantoon-door", RoomObjectPhantoonDoorVisualFiles.Extract));
        components.Add(Extracted("room-object-chozo-statues", RoomObjectChozoStatueVisualFiles.Extract));
        components.Add(Extracted("room-object-linked-restores", RoomObjectLinkedRestoreVisualFiles.Extract));
        components.Add(Extracted("room-object-tourian-access", RoomObjectTourianAccessVisualFiles.Extract));
        components.Add(Extracted("room-object-speed-booster", RoomObjectSpeedBoosterVisualFiles.Extract));
        components.Add(Extracted("room-object-maridia-elevatube", RoomObjectMaridiaElevatubeVisualFiles.Extract));
        components.Add(Extracted("room-object-spore-spawn-ceiling", RoomObjectSporeSpawnCeilingVisualFiles.Extract));
        components.Add(Extracted("room-object-samus-eater", RoomObjectSamusEaterVisualFiles.Extract));
        components.Add(Extracted("room-object-botwoon-wall", RoomObjectBotwoonWallVisualFiles.Extract));
        components.Add(Extracted("room-object-kraid", RoomObjectKraidVisualFiles.Extract));
        components.Add(Extracted("room-object-crocomire", RoomObjectCrocomireVisualFiles.Extract));
        components.Add(Extracted("room-object-mother-brain-fake-death", RoomObjectMotherBrainFakeDeathVisualFiles.Extract));
        components.Add(Extracted("room-object-collectibles", RoomObjectCollectibleVisualFiles.Extract));
        components.Add(Extracted("room-object-reveals-and-walls", RoomObjectRevealAndWallVisualFiles.Extract));
        components.Add(Extracted("room-object-setup-blocks", RoomObjectSetupBlockFiles.Extract));
        // The background tilemaps and the sky pages share the backgrounds' import data.
        components.Add(Extracted("room-backgrounds", static (bus, directory) =>
        {
            // Both run under one component name with the same directory; the background tilemaps
            // go into that directory's import data and are written before the sky pages. The
            // lambda is static, so it captures nothing.
            RoomBackgroundTilemapArtworkFiles.Extract(bus, directory);
            RoomSkyTilemapArtworkFiles.Extract(bus, directory);
        }));
        // Standalone: the extraction argument is discarded, and the terrain files come from the
        // directory alone.
        components.Add(new("straddled-terrain", InstallerComponentKind.Standalone,
            static (_, directory) => StraddledTerrainFiles.Extract(directory)));
    }
}
