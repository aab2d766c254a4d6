using System.Collections.Generic;

namespace SuperMetroid.Core.Areas.Tourian;

/// <summary>
/// The Tourian entrance room's statue state. It records which statues are
/// still sinking, whether sinking has finished and how far the release has got.
/// </summary>
public sealed partial class TourianStatueAnimation
{
    /// <summary>
    /// A set, so marking a statue twice still needs only one stop, and stopping a statue that was
    /// never marked does nothing. AtRest needs this set to be empty.
    /// </summary>
    private readonly HashSet<TourianStatue> animating = new HashSet<TourianStatue>();

    /// <summary>
    /// Whether the statues have finished sinking.
    /// </summary>
    public bool Finished { get; private set; }

    /// <summary>
    /// The release state machine.
    /// </summary>
    /// <remarks>
    /// Distinct from <see cref="Finished"/> because sinking continues after it:
    /// <c>AllReleasedWhileLastReleases</c> is the <em>latch</em> left when
    /// every statue is released while a release is still in flight.
    /// </remarks>
    public TourianStatueReleasePhase Release { get; private set; }

    /// <summary>
    /// Whether some statue is mid-release, in <em>either</em> release state.
    /// </summary>
    public bool ReleaseInProgress =>
        Release is TourianStatueReleasePhase.OneReleasing or
            TourianStatueReleasePhase.AllReleasedWhileLastReleases;

    /// <summary>
    /// Whether every statue has been released.
    /// </summary>
    public bool AllReleased => Release is
        TourianStatueReleasePhase.AllReleasedWhileLastReleases or
        TourianStatueReleasePhase.AllReleased;

    /// <summary>Whether the statues are at rest: nothing sinking, nothing releasing.</summary>
    public bool AtRest => animating.Count == 0 && Release == TourianStatueReleasePhase.NoneReleasing;

    /// <summary>Records that sinking has finished.</summary>
    internal void FinishSinking() => Finished = true;

    /// <summary>Marks a statue as sinking.</summary>
    internal void MarkAnimating(TourianStatue statue) => animating.Add(statue);

    /// <summary>
    /// Stops one statue's sinking.
    /// </summary>
    internal void StopAnimating(TourianStatue statue) => animating.Remove(statue);

    /// <summary>Claims the release: the last-release latch once all are released, otherwise one releasing.</summary>
    internal void ClaimRelease() => Release = AllReleased
        ? TourianStatueReleasePhase.AllReleasedWhileLastReleases
        : TourianStatueReleasePhase.OneReleasing;

    /// <summary>
    /// Ends a statue's release and stops its sinking. The state returns to
    /// rest, or stays all-released once every statue is freed.
    /// </summary>
    internal void FinishRelease(TourianStatue statue)
    {
        // The latch resolves to AllReleased here, and OneReleasing falls back to NoneReleasing.
        // Once all statues are released, the state never returns to NoneReleasing, so AtRest stays
        // false from then on.
        Release = AllReleased ? TourianStatueReleasePhase.AllReleased : TourianStatueReleasePhase.NoneReleasing;
        // The statue leaves the sinking set even when the release state is left as AllReleased, so
        // AllReleased does not depend on anything still sinking.
        StopAnimating(statue);
    }

    /// <summary>
    /// Marks every statue released. While a release is still in progress the
    /// last-release latch is kept until it ends.
    /// </summary>
    internal void LatchAllReleased() => Release = ReleaseInProgress
        ? TourianStatueReleasePhase.AllReleasedWhileLastReleases
        : TourianStatueReleasePhase.AllReleased;
}
