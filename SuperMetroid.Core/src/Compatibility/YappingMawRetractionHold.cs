using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Whether a retracting worm carries a grabbed Samus away with it this update.
/// </summary>
internal static partial class YappingMawRetractionHold
{
    /// <summary>
    /// Whether the retraction carries Samus along.
    /// </summary>
    /// <remarks>Only a downward reach whose grab went straight across carries her; other retractions leave her where the grab left her.</remarks>
    internal static bool CarriesHeldSamus(VerticalDirection reach, bool bitStraightAcross) => reach == VerticalDirection.Down & bitStraightAcross;
}
