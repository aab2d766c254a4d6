using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// The fixed figures a spreading corpse's dust follows.
/// </summary>
internal static partial class CorpseDustDefinitions
{
    /// <summary>
    /// The one spot a spreading corpse's dust rises from, relative to the corpse.
    /// </summary>
    internal static readonly Offset16<RoomPixels> CloudOrigin = new(-14, 16);

    /// <summary>
    /// A random sample taken as one of 32 values.
    /// </summary>
    internal static readonly RandomSampleField TorizoSpread = RandomSampleField.OneOf(32);

    /// <summary>
    /// The fine unit of a spreading corpse's sideways dust offset.
    /// </summary>
    internal const int SpreadFineStep = 2;

    /// <summary>
    /// The coarse unit of a spreading corpse's sideways dust offset.
    /// </summary>
    internal const int SpreadCoarseStep = 8;
}
