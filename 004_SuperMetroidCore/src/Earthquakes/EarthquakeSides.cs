namespace SuperMetroid.Core.Earthquakes;

/// <summary>
/// Holds no members; the shake tables are in EarthquakeShakeDefinitions.
/// </summary>
public static partial class EarthquakeSides
{
}
