namespace SuperMetroid.Core.World;

/// <summary>The phase of the Tourian statues' descent.</summary>
public enum TourianStatueDescentPhase
{
    Holding,
    AwaitingReleases,
    Lowering,
}
