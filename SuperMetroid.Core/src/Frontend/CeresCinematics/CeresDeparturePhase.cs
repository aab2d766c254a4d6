namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// Where the departure from Ceres stands: holding on the escaping gunship, then fading to black.
/// </summary>
public enum CeresDeparturePhase
{
    Holding,
    FadingToBlack,

    Hold = Holding,
}
