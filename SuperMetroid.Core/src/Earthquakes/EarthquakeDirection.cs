namespace SuperMetroid.Core.Earthquakes;

/// <summary>The axes a shake moves along: diagonal moves both.</summary>
public enum EarthquakeDirection
{
    Horizontal,
    Vertical,
    Diagonal,
}
