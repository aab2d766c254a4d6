namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// The ending's turning floors, each installed as its own sheet (EndingFloorDefinitions.Sheets).
/// </summary>
public enum EndingFloorShot
{
    SideCloudEscape,
    TopAndBottomCloudEscape,
    PlanetExplosion,
    Flyaway,
    RewardIcon,
}
