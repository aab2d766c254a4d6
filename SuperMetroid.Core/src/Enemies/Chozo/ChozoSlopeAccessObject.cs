/*
 * Pairs a Chozo statue terrain change with a matching level-data edit, either spikes to slopes or
 * slopes back to spikes, and applies that edit in End.
 */
using System;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
using SuperMetroid.Core.Rooms.RoomObjects;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Enemies.Chozo;

// Chozo slope access - switches the statue area between slopes and spikes
internal sealed partial class ChozoSlopeAccessObject : TerrainChangeObject
{
	/// <summary>
	/// Set once by a factory method and applied to the room's level data in End.
	/// </summary>
	private readonly Action<RoomLevelData> _slopeChange;  

	/// <summary>
	/// The constructor is private, so Clearing and Blocking are the only ways to build an instance.
	/// </summary>
	private ChozoSlopeAccessObject(TerrainChange change, Action<RoomLevelData> slopeChange) : base(change){
		_slopeChange = slopeChange;
	}

	internal static ChozoSlopeAccessObject Clearing()
		=> new ChozoSlopeAccessObject(ChozoStatueObjectDefinitions.ClearSlopeAccess,
									  ChozoStatueObjects.TransformSpikesToSlopes);
	
	internal static ChozoSlopeAccessObject Blocking()
		=> new ChozoSlopeAccessObject(ChozoStatueObjectDefinitions.BlockSlopeAccess,
									  ChozoStatueObjects.RevertSlopesToSpikes);

	private protected override void End(RoomObjectStepContext context)
		=> _slopeChange(context.Level);
}

internal readonly partial record struct ChozoSlopeAccessRun(Offset16<RoomBlocks> From, int Length, RoomCollisionType Opened, RoomCollisionType Closed);
