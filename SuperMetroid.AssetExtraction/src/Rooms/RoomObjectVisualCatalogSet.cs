/*
 * Gathers the installed visual assets for every kind of room object into one immutable record,
 * loaded from a single content root directory. Load checks that the root path is not null or
 * blank, then calls one static loader per category, each handed a fixed subfolder name joined onto
 * that root. The loaders run one after another in the order the initializer lists them, and the
 * record is produced only once all 29 have returned. Most categories resolve to the shared
 * InstalledRoomObjectPictures type, while a few boss, Tourian and setup-block categories use their
 * own result types. The only input the loaders have in common is the root path string.
 */
using SuperMetroid.Core.Areas.Tourian.Artwork;
using SuperMetroid.Core.Bosses.Draygon.Artwork;
using SuperMetroid.Core.Bosses.MotherBrain.Artwork;
using SuperMetroid.Core.Bosses.Phantoon.Artwork;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.AssetExtraction.Rooms;

public sealed partial record RoomObjectVisualCatalogSet
{
    /// <summary>
    /// Each property is required and init-only, so any construction must supply all of them and
    /// none can be reassigned afterward; a with expression yields a changed copy instead. This one,
    /// like 22 others declared here, holds InstalledRoomObjectPictures.
    /// </summary>
    public required InstalledRoomObjectPictures ShotBlock { get; init; }
    public required InstalledRoomObjectPictures GrappleBlock { get; init; }
    public required InstalledRoomObjectPictures Station { get; init; }
    public required InstalledRoomObjectPictures BlueDoor { get; init; }
    public required InstalledRoomObjectPictures ColoredDoor { get; init; }
    public required InstalledRoomObjectPictures GreyDoor { get; init; }
    public required InstalledRoomObjectPictures EyeDoor { get; init; }
    /// <summary>
    /// One of six properties whose type differs from InstalledRoomObjectPictures; the others are
    /// DraygonCannon, PhantoonDoor, TourianAccess, MotherBrainFakeDeath and SetupBlocks, and each
    /// is filled by its own loader returning that type.
    /// </summary>
    public required InstalledMotherBrainGlassFrames MotherBrainGlass { get; init; }
    public required InstalledRoomObjectPictures NoobTube { get; init; }
    public required InstalledRoomObjectPictures DownwardGate { get; init; }
    public required InstalledRoomObjectPictures ElevatorPlatform { get; init; }
    public required InstalledRoomObjectPictures EscapeGate { get; init; }
    public required InstalledRoomObjectPictures BombTorizoHand { get; init; }
    public required InstalledDraygonCannonFrames DraygonCannon { get; init; }
    public required InstalledPhantoonDoorFrames PhantoonDoor { get; init; }
    public required InstalledRoomObjectPictures ChozoStatue { get; init; }
    public required InstalledRoomObjectPictures LinkedRestore { get; init; }
    /// <summary>
    /// TourianAccess is typed as RoomObjectTourianAccessVisuals rather than as an
    /// installed-pictures type, but its loader is passed a subfolder path in the same way as the
    /// others.
    /// </summary>
    public required RoomObjectTourianAccessVisuals TourianAccess { get; init; }
    public required InstalledRoomObjectPictures SpeedBooster { get; init; }
    public required InstalledRoomObjectPictures MaridiaElevatube { get; init; }
    public required InstalledRoomObjectPictures SporeSpawnCeiling { get; init; }
    public required InstalledRoomObjectPictures SamusEater { get; init; }
    public required InstalledRoomObjectPictures BotwoonWall { get; init; }
    public required InstalledRoomObjectPictures Kraid { get; init; }
    public required InstalledRoomObjectPictures Crocomire { get; init; }
    public required InstalledMotherBrainFakeDeathFrames MotherBrainFakeDeath { get; init; }
    public required InstalledRoomObjectPictures Collectible { get; init; }
    public required InstalledRoomObjectPictures RevealAndWall { get; init; }
    /// <summary>
    /// SetupBlocks is the last entry and is loaded by RoomObjectSetupBlockFiles, the only loader
    /// here whose name lacks Visual.
    /// </summary>
    public required InstalledRoomObjectSetupBlocks SetupBlocks { get; init; }

    /// <summary>
    /// Builds the whole set from a content root: content names a directory, and each category's
    /// path is that root plus a fixed relative folder name. For a root of /data/extracted, Kraid is
    /// loaded from /data/extracted/room-object-kraid on Unix-like systems; Path.Combine inserts the
    /// platform separator only when the root does not already end with one. Being internal, it can
    /// only be called from within the same assembly.
    /// </summary>
    internal static RoomObjectVisualCatalogSet Load(string content)
    {
        // Rejects null with ArgumentNullException and empty or whitespace-only strings with
        // ArgumentException before any loader runs; without this, Path.Combine would accept an
        // empty root and return bare folder names that resolve against the working directory.
        // Whether the directory actually exists is not checked here.
        ArgumentException.ThrowIfNullOrWhiteSpace(content);
        // The object initializer evaluates its assignments top to bottom, so the loaders run
        // sequentially in this order; if any of them throws, the exception propagates and no
        // partially filled record is returned. Because every required property is assigned here,
        // the compiler accepts this construction, and adding a new required property means adding
        // its loader call to this list as well.
        return new()
        {
            ShotBlock = RoomObjectShotBlockVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-shot-blocks"
                )
            ),
            GrappleBlock = RoomObjectGrappleBlockVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-grapple-blocks"
                )
            ),
            Station = RoomObjectStationVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-stations"
                )
            ),
            BlueDoor = RoomObjectBlueDoorVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-blue-doors"
                )
            ),
            ColoredDoor = RoomObjectColoredDoorVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-colored-doors"
                )
            ),
            GreyDoor = RoomObjectGreyDoorVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-grey-doors"
                )
            ),
            EyeDoor = RoomObjectEyeDoorVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-eye-doors"
                )
            ),
            MotherBrainGlass = RoomObjectMotherBrainGlassVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-mother-brain-glass"
                )
            ),
            NoobTube = RoomObjectNoobTubeVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-noob-tube"
                )
            ),
            DownwardGate = RoomObjectDownwardGateVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-downward-gates"
                )
            ),
            ElevatorPlatform = RoomObjectElevatorPlatformVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-elevator-platforms"
                )
            ),
            EscapeGate = RoomObjectEscapeGateVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-escape-gate"
                )
            ),
            BombTorizoHand = RoomObjectBombTorizoHandVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-bomb-torizo-hand"
                )
            ),
            DraygonCannon = RoomObjectDraygonCannonVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-draygon-cannons"
                )
            ),
            PhantoonDoor = RoomObjectPhantoonDoorVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-phantoon-door"
                )
            ),
            ChozoStatue = RoomObjectChozoStatueVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-chozo-statues"
                )
            ),
            LinkedRestore = RoomObjectLinkedRestoreVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-linked-restores"
                )
            ),
            TourianAccess = RoomObjectTourianAccessVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-tourian-access"
                )
            ),
            SpeedBooster = RoomObjectSpeedBoosterVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-speed-booster"
                )
            ),
            MaridiaElevatube = RoomObjectMaridiaElevatubeVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-maridia-elevatube"
                )
            ),
            SporeSpawnCeiling = RoomObjectSporeSpawnCeilingVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-spore-spawn-ceiling"
                )
            ),
            SamusEater = RoomObjectSamusEaterVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-samus-eater"
                )
            ),
            BotwoonWall = RoomObjectBotwoonWallVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-botwoon-wall"
                )
            ),
            Kraid = RoomObjectKraidVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-kraid"
                )
            ),
            Crocomire = RoomObjectCrocomireVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-crocomire"
                )
            ),
            MotherBrainFakeDeath = RoomObjectMotherBrainFakeDeathVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-mother-brain-fake-death"
                )
            ),
            Collectible = RoomObjectCollectibleVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-collectibles"
                )
            ),
            RevealAndWall = RoomObjectRevealAndWallVisualFiles.Load(
                Path.Combine(
                    content,
                    "room-object-reveals-and-walls"
                )
            ),
            SetupBlocks = RoomObjectSetupBlockFiles.Load(
                Path.Combine(
                    content,
                    "room-object-setup-blocks"
                )
            ),
        };
    }
}
