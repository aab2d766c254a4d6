namespace SuperMetroid.Core.Bosses.MotherBrain;

using SuperMetroid.Core;

/// <summary>
/// One burst of the glass - its two throws of shards.
/// </summary>
/// <param name="First">first throw.</param>
/// <param name="Second">second throw.</param>
internal sealed partial record MotherBrainGlassBurst(
    IReadOnlyList<MotherBrainGlassShard> First,
    IReadOnlyList<MotherBrainGlassShard> Second);
