namespace SuperMetroid.Core.Earthquakes;

/// <summary>How far a shake moves the screen; EarthquakeShakeDefinitions.Pixels gives each its pixels.</summary>
public enum EarthquakeStrength
{
    Light,
    Medium,
    Strong,
}
