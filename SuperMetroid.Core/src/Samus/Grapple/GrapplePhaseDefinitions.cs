namespace SuperMetroid.Core.Samus.Grapple;

/// <summary>
/// Grapple phase groups.
/// </summary>
internal static partial class GrapplePhaseDefinitions
{
    /// <summary>
    /// Phases in which the grapple beam plays its sound.
    /// </summary>
    internal static readonly GrapplePhase[] SoundPlaying =
    {
        GrapplePhase.Firing,
        GrapplePhase.ConnectedSwinging,
        GrapplePhase.ConnectedLocked,
        GrapplePhase.WallGrab,
        GrapplePhase.WallGrabRelease,
    };
}
