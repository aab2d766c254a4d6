namespace SuperMetroid.Core.Earthquakes;

/// <summary>The side of the screen an earthquake shakes toward.</summary>
public enum EarthquakeSide
{
    Far,
    Near,
}
