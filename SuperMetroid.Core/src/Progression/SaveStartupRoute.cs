namespace SuperMetroid.Core.Progression;

/// <summary>The way a saved game reopens.</summary>
public enum SaveStartupRoute
{
    /// <summary>
    /// No explicit values: MainGame, reopening at the save station, is 0, the default route.
    /// </summary>
    MainGame,
    OpeningCinematic,
    CeresElevatorArrival,
    CeresDestruction,
}
