/*
 * Builds a shard's placement offset from its EmitterXs entry and the shared EmitterY, so Left
 * gives (-40, 32).
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainGlassShards
{
    internal static MotherBrainGlassShardPlacement Placement(MotherBrainGlassShard shard)
    {
        return new MotherBrainGlassShardPlacement(
            Offset16<RoomPixels>.Of(MotherBrainGlassShardDefinitions.EmitterXs[shard], MotherBrainGlassShardDefinitions.EmitterY));
    }
}
