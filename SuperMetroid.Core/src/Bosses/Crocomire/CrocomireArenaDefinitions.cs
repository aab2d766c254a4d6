/*
 * Holds the fixed room coordinates for the Crocomire arena. Wall and bridge anchors are given in
 * room blocks, while the corpse position and its extent are given in room pixels.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Crocomire;

[StateGraph]
internal static partial class CrocomireArenaDefinitions
{
	/// <summary>
	/// Ten bridge blocks; ClearedBridge in CrocomireArenaObjectDrawDefinitions clears exactly this
	/// many cells in one row.
	/// </summary>
	internal const int BridgeBlockCount = 10;

	/// <summary>
	/// The four wall anchors all use 3 as their second coordinate.
	/// </summary>
	internal static readonly Position16<RoomBlocks> FightWallBlock = new(32, 3);
	internal static readonly Position16<RoomBlocks> SpikeWallBlock = new(30, 3);
	internal static readonly Position16<RoomBlocks> BridgeWallBlock = new(78, 3);
	internal static readonly Position16<RoomBlocks> SkeletonWallBlock = new(48, 3);
	/// <summary>
	/// The two bridge anchors both use 11 as their second coordinate, unlike the walls.
	/// </summary>
	internal static readonly Position16<RoomBlocks> BridgeFirstBlock = new(97, 11);
	internal static readonly Position16<RoomBlocks> BreakThroughBridgeBlock = new(112, 11);
	/// <summary>
	/// Pixel units rather than blocks, so these values are not comparable with the block anchors
	/// above without conversion.
	/// </summary>
	internal static readonly Position16<RoomPixels> CorpsePosition = new(576, 144);
	internal static readonly Extent16<RoomPixels> CorpseRadius = new(40, 28);
}
