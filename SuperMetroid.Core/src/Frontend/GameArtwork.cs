using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.Kraid;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Frontend.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Rooms.Scrolling;
using SuperMetroid.Core.Runtime;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Abilities.Artwork;
using SuperMetroid.Core.Samus.Artwork;
using SuperMetroid.Core.Samus.Drawing;
using SuperMetroid.Core.World;

namespace SuperMetroid.Core.Frontend;

/// <summary>
/// Game-owned archive of every installed artwork archive (frontend-FRID-LIFECYCLE-CONTROL.md §2.8).
/// Load once at boot from the validated <c>ArchiveLayout</c>, share read-only across every flow
/// that draws that data: <c>FreshInstall</c> holds immutable installed-bytes values
/// built once from the validated archive,
/// each flow consults only its own subset, and restore never reaches back to disk or reruns
/// archive decoding.
/// </summary>
public sealed partial record GameArtwork : IStateGraphNode
{
    /// <summary>
    /// Gameplay gets the whole screen content. The flashback binding takes only its
    /// PowerBombGlowColors.
    /// </summary>
    public required InstalledScreenContent ScreenContent { get; init; }
    /// <summary>
    /// Neither Gameplay nor FlashbackSamusArtwork carries this field, so the intro flow must read
    /// it straight from this record.
    /// </summary>
    public required IntroCinematicArtwork IntroCinematicArt { get; init; }
    /// <summary>
    /// FlashbackSamusArtwork also passes this on, with SamusShownFrames, SpriteSheets,
    /// ProjectileFrameBindings and the grapple fields. A different value here changes how Samus
    /// looks in flashback scenes as well as in gameplay.
    /// </summary>
    public required InstalledSamusBodyArtwork SamusBodyArt { get; init; }
    public required SamusShownFrames SamusShownFrames { get; init; }
    /// <summary>
    /// Like IntroCinematicArt, this field is left out of both Gameplay and the flashback binding.
    /// Only code that holds this record can reach it.
    /// </summary>
    public required EndingBackdrops EndingBackdrops { get; init; }

    // Room visual archives (the loader's RoomArchive/RoomVisuals types): the 15
    // per-area 8x8 CGX tilesets + 16x16 block arrangements + per-area palettes
    // (room-data-extraction §5.1, area tables 01009A35..01009F3C), and the
    // per-level-data-area-index super-block layouts (room-scrolling §"Super
    // arrangements: 15 per-area slices", ROOM0000-based raw index 0..32).
    public required InstalledRoomArtwork RoomBlockSheets { get; init; }
    public required RoomLevelArtworks RoomVisualLayouts { get; init; }
    // Per-room tile streams indexed by ROOM0000 header fields (level-data
    // §Room Header Fields, §Parse algorithm: 33 areas + Main Area). Each flow's
    // FreshInstall sources the streams its loaded rooms install; restore reuses the
    // installed bytes.
    public required InstalledRoomLevelStreams RoomLevelStreams { get; init; }
    /// <summary>
    /// Gameplay does not pass the room object fields through one by one. It gathers every field
    /// from here through RoomObjectSetupBlocks into a new RoomObjectArtwork. A new field in this
    /// group also needs its matching line in that initializer, or gameplay will not see it.
    /// </summary>
    public required InstalledRoomObjectPictures RoomObjectShotBlockVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectGrappleBlockVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectStationVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectBlueDoorVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectColoredDoorVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectGreyDoorVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectEyeDoorVisuals { get; init; }
    public required InstalledMotherBrainGlassFrames RoomObjectMotherBrainGlassVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectNoobTubeVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectDownwardGateVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectElevatorPlatformVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectEscapeGateVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectBombTorizoHandVisuals { get; init; }
    public required InstalledDraygonCannonFrames RoomObjectDraygonCannonVisuals { get; init; }
    public required InstalledPhantoonDoorFrames RoomObjectPhantoonDoorVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectChozoStatueVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectLinkedRestoreVisuals { get; init; }
    public required RoomObjectTourianAccessVisuals RoomObjectTourianAccessVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectSpeedBoosterVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectMaridiaElevatubeVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectSporeSpawnCeilingVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectSamusEaterVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectBotwoonWallVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectKraidVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectCrocomireVisuals { get; init; }
    public required InstalledMotherBrainFakeDeathFrames RoomObjectMotherBrainFakeDeathVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectCollectibleVisuals { get; init; }
    public required InstalledRoomObjectPictures RoomObjectRevealAndWallVisuals { get; init; }
    /// <summary>
    /// RoomObjectSetupBlocks is the last field that goes into RoomObjectArtwork. XrayRevealVisuals
    /// and ProjectileFrameBindings stay at the top level of Gameplay.
    /// </summary>
    public required InstalledRoomObjectSetupBlocks RoomObjectSetupBlocks { get; init; }
    public required InstalledXrayReveals XrayRevealVisuals { get; init; }
    /// <summary>
    /// The flashback binding shares these bindings too, so flashback Samus and gameplay Samus
    /// resolve projectile frames in the same way.
    /// </summary>
    public required InstalledProjectileFrameBindings ProjectileFrameBindings { get; init; }
    // Kraid's room draws the two fixed eye-door artwork frames while Kraid's
    // state selects their colours (rooms-bosses §Kraid rows 38749-38A24).
    public required KraidEyeColours KraidEyes { get; init; }
    /// <summary>
    /// Gameplay forwards this field together with KraidEyes. Neither one goes into the flashback
    /// binding.
    /// </summary>
    public required BossBodySheets BossBodySheets { get; init; }

    // The 4.23n BANK $91 bosses-overread block: intro + Samus behavior and the
    // scroll-cells (room-scroll-pipeline.md "Post-4.23 bosses_overread concentrated
    // $91 block (scroll-cells contract only)", Part VI + Part VIII). Planned content
    // values installed once per flow from the canonical extracted overread archive
    // (frontend-FRID-LIFECYCLE-CONTROL.md Part IV).
    public required SamusOverreadServices SamusOverreads { get; init; }
    /// <summary>
    /// Gameplay forwards this field as it is. The flashback binding does not carry it.
    /// </summary>
    public required BossAndIntroOverreadServices BossAndIntroOverreads { get; init; }
    /// <summary>
    /// The closed type RoomScrollState has to match the one the gameplay archive expects, because
    /// Gameplay assigns this field straight across.
    /// </summary>
    public required ScrollCellsPastRoomScreens<RoomScrollState> ScrollCellsPastRoomScreens { get; init; }

    // ── Enemy / boss gameplay archive (enemy-architecture §8.4; frontend-FRID-LIFECYCLE-CONTROL
    // p4). Spawn-time table reads on shared artifacts; sheets are FreshInstall-only flow state ──

    public required InstalledSpriteSheets SpriteSheets { get; init; }
    /// <summary>
    /// Gameplay gets the enemy sheets. The flashback binding takes only SpriteSheets from this
    /// group.
    /// </summary>
    public required InstalledEnemySheets EnemySheets { get; init; }
    public required EnemyFrameDisplays EnemyFrameDisplays { get; init; }
    /// <summary>
    /// Gameplay forwards this field, but FlashbackSamusArtwork does not use it.
    /// </summary>
    public required EnemyOverreadServices EnemyOverreads { get; init; }
    /// <summary>
    /// The getter is internal, so code outside this assembly can set this at construction but
    /// cannot read it back. Inside, only Gameplay and FlashbackSamusArtwork read it, and Gameplay
    /// forwards all three of these fields.
    /// </summary>
    public required BeamFlarePlacements ChargeFlarePlacement { internal get; init; }
    /// <summary>
    /// FlashbackSamusArtwork reads this as well as Gameplay, so the flashback and gameplay Samus
    /// share one grapple flare placement.
    /// </summary>
    public required ChargeFlarePlacements GrappleFlarePlacement { internal get; init; }
    /// <summary>
    /// Both Gameplay and FlashbackSamusArtwork forward this, so the flashback shows the same
    /// grapple swing frames as gameplay.
    /// </summary>
    public required InstalledGrappleSwingFrames GrappleSwingFrames { internal get; init; }

    /// <summary>The gameplay flows' runtime artwork archive, assembled from this record's
    /// fields (no second data path — the runtime loaders bind nominally to these types).</summary>
    internal GameplayArtwork Gameplay => new()
    {
        ScreenContent = ScreenContent,
        SamusBodyArt = SamusBodyArt,
        SamusShownFrames = SamusShownFrames,
        RoomBlockSheets = RoomBlockSheets,
        RoomVisualLayouts = RoomVisualLayouts,
        RoomLevelStreams = RoomLevelStreams,
        RoomObjects = new RoomObjectArtwork
        {
            RoomObjectShotBlockVisuals = RoomObjectShotBlockVisuals,
            RoomObjectGrappleBlockVisuals = RoomObjectGrappleBlockVisuals,
            RoomObjectStationVisuals = RoomObjectStationVisuals,
            RoomObjectBlueDoorVisuals = RoomObjectBlueDoorVisuals,
            RoomObjectColoredDoorVisuals = RoomObjectColoredDoorVisuals,
            RoomObjectGreyDoorVisuals = RoomObjectGreyDoorVisuals,
            RoomObjectEyeDoorVisuals = RoomObjectEyeDoorVisuals,
            RoomObjectMotherBrainGlassVisuals = RoomObjectMotherBrainGlassVisuals,
            RoomObjectNoobTubeVisuals = RoomObjectNoobTubeVisuals,
            RoomObjectDownwardGateVisuals = RoomObjectDownwardGateVisuals,
            RoomObjectElevatorPlatformVisuals = RoomObjectElevatorPlatformVisuals,
            RoomObjectEscapeGateVisuals = RoomObjectEscapeGateVisuals,
            RoomObjectBombTorizoHandVisuals = RoomObjectBombTorizoHandVisuals,
            RoomObjectDraygonCannonVisuals = RoomObjectDraygonCannonVisuals,
            RoomObjectPhantoonDoorVisuals = RoomObjectPhantoonDoorVisuals,
            RoomObjectChozoStatueVisuals = RoomObjectChozoStatueVisuals,
            RoomObjectLinkedRestoreVisuals = RoomObjectLinkedRestoreVisuals,
            RoomObjectTourianAccessVisuals = RoomObjectTourianAccessVisuals,
            RoomObjectSpeedBoosterVisuals = RoomObjectSpeedBoosterVisuals,
            RoomObjectMaridiaElevatubeVisuals = RoomObjectMaridiaElevatubeVisuals,
            RoomObjectSporeSpawnCeilingVisuals = RoomObjectSporeSpawnCeilingVisuals,
            RoomObjectSamusEaterVisuals = RoomObjectSamusEaterVisuals,
            RoomObjectBotwoonWallVisuals = RoomObjectBotwoonWallVisuals,
            RoomObjectKraidVisuals = RoomObjectKraidVisuals,
            RoomObjectCrocomireVisuals = RoomObjectCrocomireVisuals,
            RoomObjectMotherBrainFakeDeathVisuals = RoomObjectMotherBrainFakeDeathVisuals,
            RoomObjectCollectibleVisuals = RoomObjectCollectibleVisuals,
            RoomObjectRevealAndWallVisuals = RoomObjectRevealAndWallVisuals,
            RoomObjectSetupBlocks = RoomObjectSetupBlocks,
        },
        XrayRevealVisuals = XrayRevealVisuals,
        ProjectileFrameBindings = ProjectileFrameBindings,
        SamusOverreads = SamusOverreads,
        BossAndIntroOverreads = BossAndIntroOverreads,
        ScrollCellsPastRoomScreens = ScrollCellsPastRoomScreens,
        SpriteSheets = SpriteSheets,
        EnemySheets = EnemySheets,
        EnemyFrameDisplays = EnemyFrameDisplays,
        EnemyOverreads = EnemyOverreads,
        ChargeFlarePlacement = ChargeFlarePlacement,
        GrappleFlarePlacement = GrappleFlarePlacement,
        GrappleSwingFrames = GrappleSwingFrames,
        KraidEyes = KraidEyes,
        BossBodySheets = BossBodySheets,
    };

    /// <summary>Flashback composes gameplay Samus paused in a fork; snapshots swap Samus
    /// presentation in and out while it is live. Borrowed from this installed archive.</summary>
    internal SamusArtworkBinding FlashbackSamusArtwork() => new(
        SamusBodyArt,
        SamusShownFrames,
        SpriteSheets,
        GrappleFlarePlacement,
        GrappleSwingFrames,
        ProjectileFrameBindings,
        ScreenContent.PowerBombGlowColors);
}
