/*
 * Gathers a content identity for every room-object visual catalog into one dictionary, keyed by a
 * fixed category name. Most entries pass the same category string and that catalog's frame family
 * to the catalog's ContentIdentity method. A few entries read ContentIdentity directly as a member
 * that takes no arguments.
 */
using System;
using System.Collections.Generic;

namespace SuperMetroid.AssetExtraction.Rooms;

public static partial class RoomObjectPresentationIdentity
{
    /// <summary>
    /// The result is a new dictionary on each call, so callers can compare identities from two
    /// catalog sets entry by entry. Each key is also the string passed to ContentIdentity for that
    /// entry, so a key and its argument must be renamed together. The family passed for each entry
    /// is the same static Family that the matching VisualFiles class uses to extract and load its
    /// frames, so the identity covers the layouts that were actually written.
    /// </summary>
    public static IReadOnlyDictionary<string, string> Create(
        RoomObjectVisualCatalogSet catalogs)
    {
        // Keys compare ordinally, which means exact characters and case-sensitive matching, so a
        // lookup must use the same lowercase, hyphenated spelling. These entries use indexer
        // initializers. If a key appeared twice, the later value would silently replace the
        // earlier one instead of throwing. Entries without a family argument still produce a
        // string value, so all values have the same type. Adding a new catalog needs a new entry
        // here, or its identity will not appear in the result.
        return new Dictionary<string, string>(StringComparer.Ordinal)
        {
            ["room-object-shot-blocks"] = catalogs.ShotBlock.ContentIdentity(
                "room-object-shot-blocks",
                RoomObjectShotBlockVisualFiles.Family),
            ["room-object-grapple-blocks"] = catalogs.GrappleBlock.ContentIdentity(
                "room-object-grapple-blocks",
                RoomObjectGrappleBlockVisualFiles.Family),
            ["room-object-stations"] = catalogs.Station.ContentIdentity(
                "room-object-stations",
                RoomObjectStationVisualFiles.Family),
            ["room-object-blue-doors"] = catalogs.BlueDoor.ContentIdentity(
                "room-object-blue-doors",
                RoomObjectBlueDoorVisualFiles.Family),
            ["room-object-colored-doors"] = catalogs.ColoredDoor.ContentIdentity(
                "room-object-colored-doors",
                RoomObjectColoredDoorVisualFiles.Family),
            ["room-object-grey-doors"] = catalogs.GreyDoor.ContentIdentity(
                "room-object-grey-doors",
                RoomObjectGreyDoorVisualFiles.Family),
            ["room-object-eye-doors"] = catalogs.EyeDoor.ContentIdentity(
                "room-object-eye-doors",
                RoomObjectEyeDoorVisualFiles.Family),
            ["room-object-mother-brain-glass"] = catalogs.MotherBrainGlass.ContentIdentity,
            ["room-object-noob-tube"] = catalogs.NoobTube.ContentIdentity(
                "room-object-noob-tube",
                RoomObjectNoobTubeVisualFiles.Family),
            ["room-object-downward-gates"] = catalogs.DownwardGate.ContentIdentity(
                "room-object-downward-gates",
                RoomObjectDownwardGateVisualFiles.Family),
            ["room-object-elevator-platforms"] = catalogs.ElevatorPlatform.ContentIdentity(
                "room-object-elevator-platforms",
                RoomObjectElevatorPlatformVisualFiles.Family),
            ["room-object-escape-gate"] = catalogs.EscapeGate.ContentIdentity(
                "room-object-escape-gate",
                RoomObjectEscapeGateVisualFiles.Family),
            ["room-object-bomb-torizo-hand"] = catalogs.BombTorizoHand.ContentIdentity(
                "room-object-bomb-torizo-hand",
                RoomObjectBombTorizoHandVisualFiles.Family),
            ["room-object-draygon-cannons"] = catalogs.DraygonCannon.ContentIdentity,
            ["room-object-phantoon-door"] = catalogs.PhantoonDoor.ContentIdentity,
            ["room-object-chozo-statues"] = catalogs.ChozoStatue.ContentIdentity(
                "room-object-chozo-statues",
                RoomObjectChozoStatueVisualFiles.Family),
            ["room-object-linked-restores"] = catalogs.LinkedRestore.ContentIdentity(
                "room-object-linked-restores",
                RoomObjectLinkedRestoreVisualFiles.Family),
            ["room-object-tourian-access"] = catalogs.TourianAccess.ContentIdentity,
            ["room-object-speed-booster"] = catalogs.SpeedBooster.ContentIdentity(
                "room-object-speed-booster",
                RoomObjectSpeedBoosterVisualFiles.Family),
            ["room-object-maridia-elevatube"] = catalogs.MaridiaElevatube.ContentIdentity(
                "room-object-maridia-elevatube",
                RoomObjectMaridiaElevatubeVisualFiles.Family),
            ["room-object-spore-spawn-ceiling"] = catalogs.SporeSpawnCeiling.ContentIdentity(
                "room-object-spore-spawn-ceiling",
                RoomObjectSporeSpawnCeilingVisualFiles.Family),
            ["room-object-samus-eater"] = catalogs.SamusEater.ContentIdentity(
                "room-object-samus-eater",
                RoomObjectSamusEaterVisualFiles.Family),
            ["room-object-botwoon-wall"] = catalogs.BotwoonWall.ContentIdentity(
                "room-object-botwoon-wall",
                RoomObjectBotwoonWallVisualFiles.Family),
            ["room-object-kraid"] = catalogs.Kraid.ContentIdentity(
                "room-object-kraid",
                RoomObjectKraidVisualFiles.Family),
            ["room-object-crocomire"] = catalogs.Crocomire.ContentIdentity(
                "room-object-crocomire",
                RoomObjectCrocomireVisualFiles.Family),
            ["room-object-mother-brain-fake-death"] = catalogs.MotherBrainFakeDeath.ContentIdentity,
            ["room-object-collectibles"] = catalogs.Collectible.ContentIdentity(
                "room-object-collectibles",
                RoomObjectCollectibleVisualFiles.Family),
            ["room-object-reveals-and-walls"] = catalogs.RevealAndWall.ContentIdentity(
                "room-object-reveals-and-walls",
                RoomObjectRevealAndWallVisualFiles.Family),
            ["room-object-setup-blocks"] = catalogs.SetupBlocks.ContentIdentity
        };
    }
}
