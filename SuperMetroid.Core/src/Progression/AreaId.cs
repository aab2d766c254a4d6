namespace SuperMetroid.Core.Progression;

/// <summary>The map areas of Super Metroid, Ceres included, in the order of <see cref="AreaIds.All"/>.</summary>
public enum AreaId
{
    Crateria,
    Brinstar,
    Norfair,
    WreckedShip,
    Maridia,
    Tourian,
    Ceres,
}
