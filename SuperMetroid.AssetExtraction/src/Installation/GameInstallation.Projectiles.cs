namespace SuperMetroid.AssetExtraction.Installation;

using Samus;
using Rooms;
using Frontend.Intro;
using Frontend.Ending;
using Core.Enemies.BossBodies;
using Core.Areas.Tourian.Artwork;

sealed partial record GameInstallation
{
    /// <summary>The directory holding extracted projectile and flare frames.</summary>
    internal string ProjectileDirectory => Path.Combine(ContentDirectory, "projectiles");

    /// <summary>The directory holding the Samus body frames.</summary>
    internal string SamusBodyDirectory => Path.Combine(ContentDirectory, "samus-body");

    /// <summary>Loads the Samus body art from the directory above.</summary>
    public InstalledSamusBody LoadSamusBody() =>
        SamusBodyArtworkFiles.Load(SamusBodyDirectory);

    /// <summary>The directory holding the intro cinematic's artwork.</summary>
    internal string IntroCinematicDirectory => Path.Combine(ContentDirectory, "intro-cinematic");

    /// <summary>Loads the intro cinematic's artwork from the directory above.</summary>
    public Core.Frontend.Intro.Artwork.IntroCinematicArtwork LoadIntroCinematic() =>
        IntroCinematicArtworkFiles.LoadCinematic(IntroCinematicDirectory);

    /// <summary>The directory holding the ending backdrops.</summary>
    internal string EndingBackdropDirectory =>
        Path.Combine(ContentDirectory, "ending-backdrops");

    /// <summary>Loads the ending backdrops from the directory above.</summary>
    internal Core.Frontend.Ending.Artwork.EndingBackdrops LoadEndingBackdrops() =>
        EndingBackdropFiles.Load(EndingBackdropDirectory);

    /// <summary>The directory holding the extracted room-block sheets.</summary>
    internal string RoomBlockSheetDirectory => Path.Combine(ContentDirectory, "room-block-sheets");

    /// <summary>Loads the installed room-block sheets from the directory above.</summary>
    internal Core.Rooms.Artwork.InstalledRoomArtwork LoadRoomBlockSheets() =>
        RoomBlockSheetFiles.Load(RoomBlockSheetDirectory);

    /// <summary>The directory holding the boss-body sheets.</summary>
    internal string BossBodySheetDirectory => Path.Combine(ContentDirectory, "boss-body-sheets");

    /// <summary>
    /// Loads the boss-body sheets from the directory above.
    /// </summary>
    internal BossBodySheets LoadBossBodySheets() =>
        BossBodySheetFiles.Load(BossBodySheetDirectory);

    /// <summary>The directory holding extracted room visual layouts.</summary>
    internal string RoomVisualLayoutDirectory =>
        Path.Combine(ContentDirectory, "room-layouts");

    /// <summary>Loads the room visual layouts from the directory above.</summary>
    internal Core.Rooms.RoomLevelArtworks LoadRoomVisualLayouts() =>
        RoomVisualLayoutFiles.Load(RoomVisualLayoutDirectory);

    /// <summary>
    /// The directory holding the room editor's level-data streams.
    /// </summary>
    internal string RoomLevelStreamDirectory =>
        Path.Combine(ContentDirectory, "room-level-streams");

    /// <summary>Loads the room editor's level-data streams from the directory above.</summary>
    internal Core.Rooms.LevelData.InstalledRoomLevelStreams LoadRoomLevelStreams() =>
        RoomLevelStreamFiles.Load(RoomLevelStreamDirectory);

    /// <summary>
    /// The directory holding the room-specific picture bytes shot blocks borrow.
    /// </summary>
    internal string RoomObjectShotBlockVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-shot-blocks");

    /// <summary>Loads the room-specific picture bytes shot blocks borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectShotBlockVisuals() =>
        RoomObjectShotBlockVisualFiles.Load(RoomObjectShotBlockVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures grapple blocks borrow.
    /// </summary>
    internal string RoomObjectGrappleBlockVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-grapple-blocks");

    /// <summary>Loads the room-specific pictures grapple blocks borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectGrappleBlockVisuals() =>
        RoomObjectGrappleBlockVisualFiles.Load(RoomObjectGrappleBlockVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures station/save handles borrow.
    /// </summary>
    internal string RoomObjectStationVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-stations");

    /// <summary>Loads the room-specific pictures station/save handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectStationVisuals() =>
        RoomObjectStationVisualFiles.Load(RoomObjectStationVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures blue door handles borrow.
    /// </summary>
    internal string RoomObjectBlueDoorVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-blue-doors");

    /// <summary>Loads the room-specific pictures blue door handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectBlueDoorVisuals() =>
        RoomObjectBlueDoorVisualFiles.Load(RoomObjectBlueDoorVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures colored door handles borrow.
    /// </summary>
    internal string RoomObjectColoredDoorVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-colored-doors");

    /// <summary>Loads the room-specific pictures colored door handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectColoredDoorVisuals() =>
        RoomObjectColoredDoorVisualFiles.Load(RoomObjectColoredDoorVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures grey door handles borrow.
    /// </summary>
    internal string RoomObjectGreyDoorVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-grey-doors");

    /// <summary>Loads the room-specific pictures grey door handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectGreyDoorVisuals() =>
        RoomObjectGreyDoorVisualFiles.Load(RoomObjectGreyDoorVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures eye-door handles borrow.
    /// </summary>
    internal string RoomObjectEyeDoorVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-eye-doors");

    /// <summary>Loads the room-specific pictures eye-door handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectEyeDoorVisuals() =>
        RoomObjectEyeDoorVisualFiles.Load(RoomObjectEyeDoorVisualDirectory);

    /// <summary>
    /// The directory holding the Mother Brain glass frames.
    /// </summary>
    internal string RoomObjectMotherBrainGlassVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-mother-brain-glass");

    /// <summary>Loads the Mother Brain glass frames from the directory above.</summary>
    internal Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainGlassFrames
        LoadRoomObjectMotherBrainGlassVisuals() =>
        RoomObjectMotherBrainGlassVisualFiles.Load(
            RoomObjectMotherBrainGlassVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the Mother Brain noob tube
    /// borrows.
    /// </summary>
    internal string RoomObjectNoobTubeVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-noob-tube");

    /// <summary>
    /// Loads the room-specific pictures the Mother Brain noob tube borrows from the
    /// directory above.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectNoobTubeVisuals() =>
        RoomObjectNoobTubeVisualFiles.Load(RoomObjectNoobTubeVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures downward gate handles borrow.
    /// </summary>
    internal string RoomObjectDownwardGateVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-downward-gates");

    /// <summary>Loads the room-specific pictures downward gate handles borrow.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectDownwardGateVisuals() =>
        RoomObjectDownwardGateVisualFiles.Load(RoomObjectDownwardGateVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures elevator/platform handles borrow.
    /// </summary>
    internal string RoomObjectElevatorPlatformVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-elevator-platforms");

    /// <summary>
    /// Loads the room-specific pictures elevator/platform handles borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures
        LoadRoomObjectElevatorPlatformVisuals() =>
        RoomObjectElevatorPlatformVisualFiles.Load(RoomObjectElevatorPlatformVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the escape gate's states borrow.
    /// </summary>
    internal string RoomObjectEscapeGateVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-escape-gate");

    /// <summary>
    /// Loads the room-specific pictures the escape gate's states borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectEscapeGateVisuals() =>
        RoomObjectEscapeGateVisualFiles.Load(RoomObjectEscapeGateVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the Bomb Torizo hand's
    /// states borrow.
    /// </summary>
    internal string RoomObjectBombTorizoHandVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-bomb-torizo-hand");

    /// <summary>
    /// Loads the room-specific pictures the Bomb Torizo hand's states borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectBombTorizoHandVisuals() =>
        RoomObjectBombTorizoHandVisualFiles.Load(RoomObjectBombTorizoHandVisualDirectory);

    /// <summary>
    /// The directory holding the Draygon cannon frames.
    /// </summary>
    internal string RoomObjectDraygonCannonVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-draygon-cannons");

    /// <summary>
    /// Loads the Draygon cannon frames from the directory above.
    /// </summary>
    internal Core.Bosses.Draygon.Artwork.InstalledDraygonCannonFrames
        LoadRoomObjectDraygonCannonVisuals() =>
        RoomObjectDraygonCannonVisualFiles.Load(RoomObjectDraygonCannonVisualDirectory);

    /// <summary>
    /// The directory holding the Phantoon door frames.
    /// </summary>
    internal string RoomObjectPhantoonDoorVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-phantoon-door");

    /// <summary>
    /// Loads the Phantoon door frames from the directory above.
    /// </summary>
    internal Core.Bosses.Phantoon.Artwork.InstalledPhantoonDoorFrames
        LoadRoomObjectPhantoonDoorVisuals() =>
        RoomObjectPhantoonDoorVisualFiles.Load(RoomObjectPhantoonDoorVisualDirectory);

    /// <summary>
    /// The directory holding the pictures the Chozo statues borrow.
    /// </summary>
    internal string RoomObjectChozoStatueVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-chozo-statues");

    /// <summary>
    /// Loads the pictures the Chozo statues borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures
        LoadRoomObjectChozoStatueVisuals() =>
        RoomObjectChozoStatueVisualFiles.Load(RoomObjectChozoStatueVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures linked restore blocks borrow.
    /// </summary>
    internal string RoomObjectLinkedRestoreVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-linked-restores");

    /// <summary>
    /// Loads the room-specific pictures linked restore blocks borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures
        LoadRoomObjectLinkedRestoreVisuals() =>
        RoomObjectLinkedRestoreVisualFiles.Load(RoomObjectLinkedRestoreVisualDirectory);

    /// <summary>
    /// The directory holding the Tourian access visuals.
    /// </summary>
    internal string RoomObjectTourianAccessVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-tourian-access");

    /// <summary>
    /// Loads the Tourian access visuals from the directory above.
    /// </summary>
    internal RoomObjectTourianAccessVisuals LoadRoomObjectTourianAccessVisuals() =>
        RoomObjectTourianAccessVisualFiles.Load(
            RoomObjectTourianAccessVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the Speed Booster block borrows.
    /// </summary>
    internal string RoomObjectSpeedBoosterVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-speed-booster");

    /// <summary>
    /// Loads the room-specific pictures the Speed Booster block borrows.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectSpeedBoosterVisuals() =>
        RoomObjectSpeedBoosterVisualFiles.Load(RoomObjectSpeedBoosterVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the Maridia elevator tube borrows.
    /// </summary>
    internal string RoomObjectMaridiaElevatubeVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-maridia-elevatube");

    /// <summary>
    /// Loads the room-specific pictures the Maridia elevator tube borrows.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectMaridiaElevatubeVisuals() =>
        RoomObjectMaridiaElevatubeVisualFiles.Load(RoomObjectMaridiaElevatubeVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the Spore Spawn ceiling borrows.
    /// </summary>
    internal string RoomObjectSporeSpawnCeilingVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-spore-spawn-ceiling");

    /// <summary>
    /// Loads the room-specific pictures the Spore Spawn ceiling borrows.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectSporeSpawnCeilingVisuals() =>
        RoomObjectSporeSpawnCeilingVisualFiles.Load(RoomObjectSporeSpawnCeilingVisualDirectory);

    /// <summary>
    /// The directory holding the frames the samus-eater block animates.
    /// </summary>
    internal string RoomObjectSamusEaterVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-samus-eater");

    /// <summary>
    /// Loads the frames the samus-eater block animates.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectSamusEaterVisuals() =>
        RoomObjectSamusEaterVisualFiles.Load(RoomObjectSamusEaterVisualDirectory);

    /// <summary>
    /// The directory holding the frames the Botwoon wall animates.
    /// </summary>
    internal string RoomObjectBotwoonWallVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-botwoon-wall");

    /// <summary>
    /// Loads the frames the Botwoon wall animates.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectBotwoonWallVisuals() =>
        RoomObjectBotwoonWallVisualFiles.Load(RoomObjectBotwoonWallVisualDirectory);

    /// <summary>
    /// The directory holding the frames the Kraid room object animates.
    /// </summary>
    internal string RoomObjectKraidVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-kraid");

    /// <summary>
    /// Loads the frames the Kraid room object animates.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectKraidVisuals() =>
        RoomObjectKraidVisualFiles.Load(RoomObjectKraidVisualDirectory);

    /// <summary>
    /// The directory holding the frames the Crocomire room object animates.
    /// </summary>
    internal string RoomObjectCrocomireVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-crocomire");

    /// <summary>
    /// Loads the frames the Crocomire room object animates.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectCrocomireVisuals() =>
        RoomObjectCrocomireVisualFiles.Load(RoomObjectCrocomireVisualDirectory);

    /// <summary>
    /// The directory holding the Mother Brain fake-death frames.
    /// </summary>
    internal string RoomObjectMotherBrainFakeDeathVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-mother-brain-fake-death");

    /// <summary>
    /// Loads the Mother Brain fake-death frames from the directory above.
    /// </summary>
    internal Core.Bosses.MotherBrain.Artwork.InstalledMotherBrainFakeDeathFrames
        LoadRoomObjectMotherBrainFakeDeathVisuals() =>
        RoomObjectMotherBrainFakeDeathVisualFiles.Load(
            RoomObjectMotherBrainFakeDeathVisualDirectory);

    /// <summary>
    /// The directory holding the picture bytes each collectible graphic handle stamps.
    /// </summary>
    internal string RoomObjectCollectibleVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-collectibles");

    /// <summary>
    /// Loads the picture bytes each collectible graphic handle stamps.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures LoadRoomObjectCollectibleVisuals() =>
        RoomObjectCollectibleVisualFiles.Load(RoomObjectCollectibleVisualDirectory);

    /// <summary>
    /// The directory holding the room-specific pictures the reveal and wall handles
    /// borrow.
    /// </summary>
    internal string RoomObjectRevealAndWallVisualDirectory =>
        Path.Combine(ContentDirectory, "room-object-reveals-and-walls");

    /// <summary>
    /// Loads the room-specific pictures the reveal and wall handles borrow.
    /// </summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectPictures
        LoadRoomObjectRevealAndWallVisuals() =>
        RoomObjectRevealAndWallVisualFiles.Load(
            RoomObjectRevealAndWallVisualDirectory);

    /// <summary>The directory holding the room-object setup blocks.</summary>
    public string RoomObjectSetupBlockDirectory =>
        Path.Combine(ContentDirectory, "room-object-setup-blocks");

    /// <summary>Loads the room-object setup blocks from the directory above.</summary>
    internal Core.Rooms.RoomObjects.InstalledRoomObjectSetupBlocks LoadRoomObjectSetupBlocks() =>
        RoomObjectSetupBlockFiles.Load(RoomObjectSetupBlockDirectory);
}
