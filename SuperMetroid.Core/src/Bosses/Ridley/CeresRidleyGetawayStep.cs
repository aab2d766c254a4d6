/*
 * Defines two immutable value records that implement IStateGraphNode: one pairs a floor-pixel
 * drift offset with an update count, the other pairs a floor zoom with a drift offset. Each stores
 * its constructor arguments unchanged.
 */
using SuperMetroid.Core;

namespace SuperMetroid.Core.Bosses.Ridley;

internal readonly partial record struct CeresRidleyGetawayDriftStretch : IStateGraphNode
{
    public CeresRidleyGetawayDriftStretch(Spatial.Offset16<Spatial.FloorPixels> Drift, int Updates)
    {
        this.Drift = Drift;
        this.Updates = Updates;
    }

    public Spatial.Offset16<Spatial.FloorPixels> Drift { get; init; }

    /// <summary>
    /// Not range-checked, so zero or negative counts are kept as given.
    /// </summary>
    public int Updates { get; init; }

    public void Deconstruct(out Spatial.Offset16<Spatial.FloorPixels> Drift, out int Updates)
    {
        Drift = this.Drift;
        Updates = this.Updates;
    }
}

public readonly partial record struct CeresRidleyGetawayStep : IStateGraphNode
{
    public CeresRidleyGetawayStep(
        Spatial.FloorZoom Zoom,
        Spatial.Offset16<Spatial.FloorPixels> Drift)
    {
        this.Zoom = Zoom;
        this.Drift = Drift;
    }

    public Spatial.FloorZoom Zoom { get; init; }

    public Spatial.Offset16<Spatial.FloorPixels> Drift { get; init; }

    /// <summary>
    /// The out parameters follow constructor order, so positional patterns read zoom first, then
    /// drift.
    /// </summary>
    public void Deconstruct(out Spatial.FloorZoom Zoom, out Spatial.Offset16<Spatial.FloorPixels> Drift)
    {
        Zoom = this.Zoom;
        Drift = this.Drift;
    }
}
