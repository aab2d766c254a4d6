using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>One explosion burst: four spawn points relative to Mother Brain's body; the smoky
/// list uses the first two.</summary>
internal sealed partial record MotherBrainDeathExplosionGroup(
    Offset16<RoomPixels> First,
    Offset16<RoomPixels> Second,
    Offset16<RoomPixels> Third,
    Offset16<RoomPixels> Fourth)
{
    /// <summary>
    /// Each read builds a new list of the first two points, in order.
    /// </summary>
    internal IReadOnlyList<Offset16<RoomPixels>> Smoky => [First, Second];

    internal IReadOnlyList<Offset16<RoomPixels>> Mixed => [First, Second, Third, Fourth];
}
