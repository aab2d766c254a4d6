namespace SuperMetroid.Core.Bosses.Ridley;

using global::SuperMetroid.Core.Spatial;

/// <summary>One stage of Ceres Ridley's planned collapse answer: a span of in-level updates
/// over which the screen magnification is held still (<see cref="Holding"/>) or
/// tightened step by step (<see cref="NarrowingStretch"/>).</summary>
[StateGraph]
internal abstract partial record CeresRidleyGetawayZoomStretch(
    FloorZoom From,
    int Updates)
{
    /// <summary>The magnification at <paramref name="updatesIn"/> whole updates into
    /// the stretch.</summary>
    internal abstract FloorZoom ZoomAfter(int updatesIn);

    /// <summary>A span in which the magnification stays exactly as recorded.</summary>
    internal static CeresRidleyGetawayZoomStretch Hold(FloorZoom zoom, int updates) =>
        new Holding(zoom, updates);

    /// <summary>A span in which the magnification narrows step by step from its
    /// recorded value.</summary>
    internal static CeresRidleyGetawayZoomStretch Narrowing(
        FloorZoom from,
        FloorZoomStep step,
        int updates) =>
        new NarrowingStretch(from, step, updates);

    private sealed partial record Holding(FloorZoom From, int Updates)
        : CeresRidleyGetawayZoomStretch(From, Updates)
    {
        /// <summary>
        /// Every updatesIn, including zero or values past Updates, gives back the recorded zoom
        /// unchanged.
        /// </summary>
        internal override FloorZoom ZoomAfter(int updatesIn) => From;
    }

    private sealed partial record NarrowingStretch(
        FloorZoom From,
        FloorZoomStep NarrowedEachUpdate,
        int Updates)
        : CeresRidleyGetawayZoomStretch(From, Updates)
    {
        /// <summary>
        /// The result depends only on From, the step and updatesIn, so any update can be asked for
        /// directly without stepping through the earlier ones. updatesIn is not clamped to Updates
        /// here.
        /// </summary>
        internal override FloorZoom ZoomAfter(int updatesIn) =>
            From.Narrowed(NarrowedEachUpdate, updatesIn);
    }
}
