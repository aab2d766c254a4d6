namespace SuperMetroid.Core.Progression;

/// <summary>The map areas on Zebes; Ceres is not one of them.</summary>
public enum ZebesArea
{
    Crateria,
    Brinstar,
    Norfair,
    WreckedShip,
    Maridia,
    Tourian,
}
