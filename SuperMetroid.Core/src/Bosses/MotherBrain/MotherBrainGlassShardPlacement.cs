using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// Pixel offset of a shard's start point, built by MotherBrainGlassShards.Placement.
/// </summary>
internal readonly partial record struct MotherBrainGlassShardPlacement(Offset16<RoomPixels> Offset);
