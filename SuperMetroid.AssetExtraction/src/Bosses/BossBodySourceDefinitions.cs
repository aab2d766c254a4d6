/*
 * Holds fixed graphic data for boss bodies as static read-only tables. The tables give the offset
 * from each boss's position to its body area, a blank background tile, which frames are drawn over
 * which, how far certain Crocomire frames are lowered, and which frame is pictured with another.
 * Each table is built once in a static initializer and is exposed through a read-only dictionary
 * interface. Kraid's horizontal offset is not a literal: it is the negated X radius read from
 * Kraid's enemy definition, so it follows any change to that definition.
 */
using System.Collections.Generic;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.BossBodies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Bosses;

// The graphic properties of the boss bodies the source provides no table for, stated here.
internal static partial class BossBodySourceDefinitions
{
	internal const int CrocomireMeltFirstCell = 32;
	/// <summary>
	/// As const values, these layer and screen sizes are substituted where they are used when code
	/// is compiled, so changing one means rebuilding the code that reads it.
	/// </summary>
	internal const int LayerColumns = 32;
	internal const int ScreenRows = 32;
	internal const int ScreensAcross = 2;

	// Where each boss's body area starts, measured from the boss's own position.
	internal static IReadOnlyDictionary<BossBodyOwner, Offset16<RoomPixels>> AreaFromBoss { get; }
		= new Dictionary<BossBodyOwner, Offset16<RoomPixels>>
	{
		[BossBodyOwner.Kraid] = new Offset16<RoomPixels>(
			-RoomEnemyDefinitionLookup.Get(EnemyDefinitionId.Kraid).Radius.X, -152),
		[BossBodyOwner.Phantoon] = new Offset16<RoomPixels>(-40, -40),
		[BossBodyOwner.Draygon] = new Offset16<RoomPixels>(-62, -64),
		[BossBodyOwner.MotherBrain] = new Offset16<RoomPixels>(-51, -67),
		[BossBodyOwner.Crocomire] = new Offset16<RoomPixels>(-38, -63),
	};

	/// <summary>
	/// Created once by the property initializer and returned on every read, with no flip applied.
	/// </summary>
	internal static BackgroundTile BlankTile { get; } = new(824, 0, false, PictureFlip.None);

	/// <summary>
	/// Maps a frame to the frame it is drawn over, and entries chain: ScreamingAtAim2 leads to
	/// ScreamingAtAim1, then ScreamingAtAim0, then Puffed0. Every chain ends at Puffed0, Puffed1,
	/// Puffed2 or Screaming0_0Closed, none of which is a key, so following the map never loops.
	/// </summary>
	internal static IReadOnlyDictionary<EnemyFrameId, EnemyFrameId> FramesDrawnOver { get; }
		= new Dictionary<EnemyFrameId, EnemyFrameId>
	{
		[EnemyFrameId.RidleyFaceScreamingAtAim0] = EnemyFrameId.RidleyFacePuffed0,
		[EnemyFrameId.RidleyFaceScreamingAtAim1] = EnemyFrameId.RidleyFaceScreamingAtAim0,
		[EnemyFrameId.RidleyFaceScreamingAtAim2] = EnemyFrameId.RidleyFaceScreamingAtAim1,

		[EnemyFrameId.RidleyFaceScreaming0_0] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming1_0] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming2_0] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming3_0] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming0_1] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming1_1] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming2_1] = EnemyFrameId.RidleyFaceScreaming0_0Closed,
		[EnemyFrameId.RidleyFaceScreaming3_1] = EnemyFrameId.RidleyFaceScreaming0_0Closed,

		[EnemyFrameId.RidleyFaceScreamingAtAim1_0] = EnemyFrameId.RidleyFacePuffed1,
		[EnemyFrameId.RidleyFaceScreamingAtAim1_1] = EnemyFrameId.RidleyFaceScreamingAtAim1_0,
		[EnemyFrameId.RidleyFaceScreamingAtAim1_2] = EnemyFrameId.RidleyFaceScreamingAtAim1_1,
		[EnemyFrameId.RidleyFaceScreamingAtAim1_3] = EnemyFrameId.RidleyFaceScreamingAtAim1_2,
		[EnemyFrameId.RidleyFaceScreaming0_2] = EnemyFrameId.RidleyFacePuffed1,
		[EnemyFrameId.RidleyFaceScreaming1_2] = EnemyFrameId.RidleyFacePuffed1,
		[EnemyFrameId.RidleyFaceScreaming2_2] = EnemyFrameId.RidleyFacePuffed1,

		[EnemyFrameId.RidleyFaceScreamingAtAim2_0] = EnemyFrameId.RidleyFacePuffed2,
		[EnemyFrameId.RidleyFaceScreamingAtAim2_1] = EnemyFrameId.RidleyFaceScreamingAtAim2_0,
		[EnemyFrameId.RidleyFaceScreamingAtAim2_2] = EnemyFrameId.RidleyFaceScreamingAtAim2_1,
		[EnemyFrameId.RidleyFaceScreamingAtAim2_3] = EnemyFrameId.RidleyFaceScreamingAtAim2_2,
		[EnemyFrameId.RidleyFaceScreaming0_3] = EnemyFrameId.RidleyFacePuffed2,
		[EnemyFrameId.RidleyFaceScreaming1_3] = EnemyFrameId.RidleyFacePuffed2,
		[EnemyFrameId.RidleyFaceScreaming2_3] = EnemyFrameId.RidleyFacePuffed2,
	};

	/// <summary>
	/// Gives a lowering amount of 1, 2 or 4 for each listed Crocomire bar frame only. The indexer
	/// throws KeyNotFoundException for any other frame, so reads must check for the key first.
	/// </summary>
	internal static IReadOnlyDictionary<EnemyFrameId, int> FramesLowered { get; }
		= new Dictionary<EnemyFrameId, int>
	{
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop0] = 2,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop1] = 2,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop2] = 1,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop3] = 2,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop4] = 2,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop5] = 1,
		[EnemyFrameId.CrocomireBarsHiddenBehindBackdrop6] = 1,
		[EnemyFrameId.CrocomireBarsPotentiallyVisible0] = 2,
		[EnemyFrameId.CrocomireBarsPotentiallyVisible1] = 4,
		[EnemyFrameId.CrocomireBarsPotentiallyVisible2] = 2,
		[EnemyFrameId.CrocomireBarsPotentiallyVisible3] = 1,
	};

	/// <summary>
	/// Holds a single pairing: frame 15_0 of Crocomire melting into the rear wall is pictured with
	/// the melting frame, and no other frame has an entry.
	/// </summary>
	internal static IReadOnlyDictionary<EnemyFrameId, EnemyFrameId> FramesPicturedWith { get; }
		= new Dictionary<EnemyFrameId, EnemyFrameId>
	{
		[EnemyFrameId.CrocomireMeltsIntoRearWallFrame15_0] =
			EnemyFrameId.CrocomireMeltingFramePicturedWith,
	};
}
