/*
 * Builds the content identity of a whole installed artwork set as a sequence of role-keyed pairs,
 * each mapping an artwork role to the identity of the installed file it came from. It checks its
 * inputs, confirms the Samus body belongs to this artwork set, then chains the entries of the
 * room, room object, gameplay and ending identity helpers with single entries for the Samus body,
 * intro cinematic, the four sheet families and the enemy tiles. The role order of the result is
 * the order of that chain.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Frontend.Ending;
using SuperMetroid.AssetExtraction.Rooms;
using SuperMetroid.AssetExtraction.Samus;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend;
using SuperMetroid.Core.Samus.Abilities.Artwork;

namespace SuperMetroid.AssetExtraction.Installation;

/// <summary>
/// The content identity of an installed artwork set's whole: one entry per artwork role, worded by the
/// role, mapped to the installed file its artwork came from.
/// </summary>
public static partial class InstalledArtworkIdentity
{
	/// <summary>
	/// Joins the installed identity of every artwork role in place of its runtime handle, lazily per
	/// entry.
	/// </summary>
	/// <param name="artwork">The bound artwork set.</param>
	/// <param name="enemies">The installation's installed enemy artwork.</param>
	/// <param name="samusBody">The installation's installed Samus body pictures.</param>
	public static IEnumerable<KeyValuePair<String, String>> Create(GameArtwork artwork, InstalledEnemyArtwork enemies, InstalledSamusBody samusBody)
	{
		// The method returns a chained sequence rather than yielding, so these checks and the body
		// check below throw as soon as it is called, not when the result is first enumerated.
		Ensure.NotNull(artwork);
		Ensure.NotNull(enemies);
		Ensure.NotNull(samusBody);

		// This compares references, not values, so a body equal in content but a different
		// instance still throws; the "samus-body" entry must describe the very body object the
		// artwork set was bound from.
		if (!ReferenceEquals(artwork.SamusBodyArt, samusBody.Gameplay))
		{
			throw new InvalidOperationException("The installed artwork set's Samus body was not bound from the body whose identity is asked for.");
		}

		// The helper Create calls and the ContentIdentity reads run now, while the pairs come out
		// only as the result is enumerated. The gameplay helper adds the single "xray-reveals"
		// entry. Keys are not checked for duplicates here, so two helpers yielding the same role
		// would both appear in the sequence.
		return RoomPresentationIdentity.Create(artwork.RoomVisualLayouts)
			.Append(KeyValuePair.Create("samus-body", samusBody.ContentIdentity))
			.Concat(RoomObjectPresentationIdentity.Create(new RoomObjectVisualCatalogSet
			{
				ShotBlock = artwork.RoomObjectShotBlockVisuals,
				GrappleBlock = artwork.RoomObjectGrappleBlockVisuals,
				Station = artwork.RoomObjectStationVisuals,
				BlueDoor = artwork.RoomObjectBlueDoorVisuals,
				ColoredDoor = artwork.RoomObjectColoredDoorVisuals,
				GreyDoor = artwork.RoomObjectGreyDoorVisuals,
				EyeDoor = artwork.RoomObjectEyeDoorVisuals,
				MotherBrainGlass = artwork.RoomObjectMotherBrainGlassVisuals,
				NoobTube = artwork.RoomObjectNoobTubeVisuals,
				DownwardGate = artwork.RoomObjectDownwardGateVisuals,
				ElevatorPlatform = artwork.RoomObjectElevatorPlatformVisuals,
				EscapeGate = artwork.RoomObjectEscapeGateVisuals,
				BombTorizoHand = artwork.RoomObjectBombTorizoHandVisuals,
				DraygonCannon = artwork.RoomObjectDraygonCannonVisuals,
				PhantoonDoor = artwork.RoomObjectPhantoonDoorVisuals,
				ChozoStatue = artwork.RoomObjectChozoStatueVisuals,
				LinkedRestore = artwork.RoomObjectLinkedRestoreVisuals,
				TourianAccess = artwork.RoomObjectTourianAccessVisuals,
				SpeedBooster = artwork.RoomObjectSpeedBoosterVisuals,
				MaridiaElevatube = artwork.RoomObjectMaridiaElevatubeVisuals,
				SporeSpawnCeiling = artwork.RoomObjectSporeSpawnCeilingVisuals,
				SamusEater = artwork.RoomObjectSamusEaterVisuals,
				BotwoonWall = artwork.RoomObjectBotwoonWallVisuals,
				Kraid = artwork.RoomObjectKraidVisuals,
				Crocomire = artwork.RoomObjectCrocomireVisuals,
				MotherBrainFakeDeath = artwork.RoomObjectMotherBrainFakeDeathVisuals,
				Collectible = artwork.RoomObjectCollectibleVisuals,
				RevealAndWall = artwork.RoomObjectRevealAndWallVisuals,
				SetupBlocks = artwork.RoomObjectSetupBlocks
			}))
		.Concat(GameplayPresentationIdentity.Create(artwork.XrayRevealVisuals))
		.Concat(EndingPresentationIdentity.Create(artwork.EndingBackdrops))
		.Append(KeyValuePair.Create("intro-cinematic", artwork.IntroCinematicArt.ContentIdentity))
		.Append(KeyValuePair.Create("sprite-sheets", artwork.SpriteSheets.ContentIdentity))
		.Append(KeyValuePair.Create("enemy-sheets", artwork.EnemySheets.ContentIdentity))
		.Append(KeyValuePair.Create("room-block-sheets", artwork.RoomBlockSheets.ContentIdentity))
		.Append(KeyValuePair.Create("boss-body-sheets", artwork.BossBodySheets.ContentIdentity))
		.Append(KeyValuePair.Create("enemy-tiles", enemies.DirectoryIdentity));
	}
}
