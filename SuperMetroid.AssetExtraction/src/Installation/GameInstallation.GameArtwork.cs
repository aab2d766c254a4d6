/*
 * Builds the game's combined artwork from an installed copy of the game. Every directory here is a
 * fixed subfolder of ContentDirectory, which sits under Root, so the record's one value decides
 * every path. LoadGameArtwork takes four parts that the caller loads first, with the types that
 * LoadMaps, LoadEnemyTiles, LoadProjectiles and LoadSamusBody return. It fills the rest of
 * GameArtwork by calling the record's other loaders in turn, each of which reads its own
 * subfolder. LoadMaps loads the map presentations in full but keeps only their Game part.
 */
namespace SuperMetroid.AssetExtraction.Installation;

using Core.Frontend;
using Core.Frontend.Artwork;
using Samus;
using SuperMetroid.Core;
using static Core.Ensure;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the extracted map-screen presentations.</summary>
    internal string MapDirectory => Path.Combine(ContentDirectory, "maps");

    /// <summary>The directory holding the shared boss/enemy tile extract.</summary>
    internal string EnemyTileDirectory => Path.Combine(ContentDirectory, "enemy-tiles");

    /// <summary>Loads extracted enemy artwork from the directory above.</summary>
    public Enemies.InstalledEnemyArtwork LoadEnemyTiles() =>
        Enemies.EnemyTileArtworkFiles.Load(EnemyTileDirectory);

    /// <summary>Loads extracted map presentations from the map directory.</summary>
    public InstalledScreenContent LoadMaps() =>
        Frontend.Map.MapPresentationFiles.Load(MapDirectory).Game;

    /// <summary>
    /// Combines the given presentations with the content loaded from this
    /// installation into one <see cref="GameArtwork"/>.
    /// </summary>
    public GameArtwork LoadGameArtwork(
        InstalledScreenContent maps,
        InstalledProjectilePresentation projectiles,
        Enemies.InstalledEnemyArtwork enemies,
        InstalledSamusBody samusBody)
    {
        // The four argument checks run before the object initializer, so they come before any
        // loader reads the content directory.
        NotNull(maps);
        NotNull(projectiles);
        NotNull(enemies);
        NotNull(samusBody);
        // The initializer fills each field in the order written. Maps is stored whole. The Samus,
        // projectile and enemy arguments are split into their parts: Gameplay and ShownFrames,
        // FrameBindings, FlarePlacement and Grapple's FlarePlacement and SwingFrames, and
        // KraidEyes and FrameDisplays. Every other field calls a loader on this record. That
        // includes LoadSamusOverreads, which also reads the straddled-terrain folder. The record
        // keeps no cached result, so each call reads the folders again. If any loader throws, the
        // exception leaves the method and no GameArtwork is returned.
        return new GameArtwork
        {
            ScreenContent = maps,
            IntroCinematicArt = LoadIntroCinematic(),
            SamusBodyArt = samusBody.Gameplay,
            SamusShownFrames = samusBody.ShownFrames,
            EndingBackdrops = LoadEndingBackdrops(),
            RoomBlockSheets = LoadRoomBlockSheets(),
            RoomVisualLayouts = LoadRoomVisualLayouts(),
            RoomLevelStreams = LoadRoomLevelStreams(),
            RoomObjectShotBlockVisuals = LoadRoomObjectShotBlockVisuals(),
            RoomObjectGrappleBlockVisuals = LoadRoomObjectGrappleBlockVisuals(),
            RoomObjectStationVisuals = LoadRoomObjectStationVisuals(),
            RoomObjectBlueDoorVisuals = LoadRoomObjectBlueDoorVisuals(),
            RoomObjectColoredDoorVisuals = LoadRoomObjectColoredDoorVisuals(),
            RoomObjectGreyDoorVisuals = LoadRoomObjectGreyDoorVisuals(),
            RoomObjectEyeDoorVisuals = LoadRoomObjectEyeDoorVisuals(),
            RoomObjectMotherBrainGlassVisuals =
                LoadRoomObjectMotherBrainGlassVisuals(),
            RoomObjectNoobTubeVisuals = LoadRoomObjectNoobTubeVisuals(),
            RoomObjectDownwardGateVisuals =
                LoadRoomObjectDownwardGateVisuals(),
            RoomObjectElevatorPlatformVisuals =
                LoadRoomObjectElevatorPlatformVisuals(),
            RoomObjectEscapeGateVisuals =
                LoadRoomObjectEscapeGateVisuals(),
            RoomObjectBombTorizoHandVisuals =
                LoadRoomObjectBombTorizoHandVisuals(),
            RoomObjectDraygonCannonVisuals =
                LoadRoomObjectDraygonCannonVisuals(),
            RoomObjectPhantoonDoorVisuals =
                LoadRoomObjectPhantoonDoorVisuals(),
            RoomObjectChozoStatueVisuals =
                LoadRoomObjectChozoStatueVisuals(),
            RoomObjectLinkedRestoreVisuals =
                LoadRoomObjectLinkedRestoreVisuals(),
            RoomObjectTourianAccessVisuals =
                LoadRoomObjectTourianAccessVisuals(),
            RoomObjectSpeedBoosterVisuals =
                LoadRoomObjectSpeedBoosterVisuals(),
            RoomObjectMaridiaElevatubeVisuals =
                LoadRoomObjectMaridiaElevatubeVisuals(),
            RoomObjectSporeSpawnCeilingVisuals =
                LoadRoomObjectSporeSpawnCeilingVisuals(),
            RoomObjectSamusEaterVisuals =
                LoadRoomObjectSamusEaterVisuals(),
            RoomObjectBotwoonWallVisuals =
                LoadRoomObjectBotwoonWallVisuals(),
            RoomObjectKraidVisuals =
                LoadRoomObjectKraidVisuals(),
            RoomObjectCrocomireVisuals =
                LoadRoomObjectCrocomireVisuals(),
            RoomObjectMotherBrainFakeDeathVisuals =
                LoadRoomObjectMotherBrainFakeDeathVisuals(),
            RoomObjectCollectibleVisuals =
                LoadRoomObjectCollectibleVisuals(),
            RoomObjectRevealAndWallVisuals =
                LoadRoomObjectRevealAndWallVisuals(),
            RoomObjectSetupBlocks = LoadRoomObjectSetupBlocks(),
            XrayRevealVisuals = LoadXrayRevealVisuals(),
            ProjectileFrameBindings = projectiles.FrameBindings,
            KraidEyes = enemies.KraidEyes,
            ChargeFlarePlacement = projectiles.FlarePlacement,
            GrappleFlarePlacement = projectiles.Grapple.FlarePlacement,
            GrappleSwingFrames = projectiles.Grapple.SwingFrames,
            SamusOverreads = LoadSamusOverreads(),
            EnemyOverreads = LoadEnemyOverreads(),
            BossAndIntroOverreads = LoadBossAndIntroOverreads(),
            ScrollCellsPastRoomScreens = LoadScrollCellsPastRoomScreens(),
            SpriteSheets = LoadSpriteSheets(),
            EnemySheets = LoadEnemySheets(),
            EnemyFrameDisplays = enemies.FrameDisplays,
            BossBodySheets = LoadBossBodySheets(),
        };
    }
}
