namespace SuperMetroid.Core.Runtime;

using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;

/// <summary>
/// State carried from one game to the next rather than re-initialized with the
/// per-level state: the continued RNG sequence, the power-on earthquake-audio
/// delay countdown and the stored explored maps.
/// </summary>
internal sealed partial record SharedGameStateCarryover : IStateGraphNode
{
    /// <summary>
    /// Required init-only members: every construction must set all three, and only a
    /// with-expression produces a changed copy.
    /// </summary>
    public required SharedRandom Random { get; init; }
    public required PowerOnEarthquakeSoundDelay EarthquakeSoundDelay { get; init; }
    public required StoredExploredMaps<AreaId> StoredExploredMaps { get; init; }
}
