using System.Linq;
using System.Collections.Immutable;


using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

using static RinkaSpawnPoint;

/// <summary>
/// The eleven spawn points, in the order the spawn setup looks for a free one: from the far right to the far left,
/// the upper before the lower on each side, then the leftmost.
/// </summary>
internal static partial class RinkaSpawnPointDefinitions
{
    /// <summary>
    /// Order matters: Reserve takes the first free match in this order, so reordering changes which
    /// point a Rinka gets. Each point must appear once, or ToDictionary throws.
    /// </summary>
    internal static ImmutableArray<RinkaSpawnPointDefinition> SearchOrder { get; } = [
        new(FarRightUpper, new(999,  38)),
        new(FarRightLower, new(999, 166)),
        new( RightUpper, new(823, 054)),
        new( RightLower, new(823, 166)),
        new(CentreUpper, new(631, 028)),
        new(CentreLower, new(631, 182)),
        new( LeftUpper, new(439, 054)),
        new( LeftLower, new(439, 166)),
        new(FarLeftUpper, new(247,  28)),
        new(FarLeftLower, new(247, 182)),
        new( Leftmost, new(128, 168)),
        ];
}
