namespace SuperMetroid.Core.Frontend.CeresCinematics;

/// <summary>
/// How the Zebes reveal's actors move this step: holding in place, or sliding away.
/// </summary>
public enum ZebesActorsMotion
{
    Holding,
    SlidingAway,
}
