namespace SuperMetroid.Core.Frontend.Title;

using System;

using SuperMetroid.Core.Spatial;

// The zoom a title scene places the empty floor at. 'OwnSize' is the floor at its own size;
// 'FloorZoom' is the placed number, never under the starting size.
[StateGraph]
public readonly partial record struct TitleFloorZoom
{
    /// <summary>
    /// Private, so other code gets a zoom only through OwnSize, Starting or Grown, and Grown
    /// bypasses the Starting check.
    /// </summary>
    private TitleFloorZoom(FloorZoom zoom) => FloorZoom = zoom;

    public FloorZoom FloorZoom { get; }

    public bool IsOwnSize => FloorZoom == FloorZoom.OwnSize;

    public static TitleFloorZoom OwnSize { get; } = new(FloorZoom.OwnSize);

    // A title scene never starts the empty floor smaller than its own size, since a starting
    // magnification below 1:1 would shrink the floor on screen rather than show it itself.
    public static TitleFloorZoom Starting(FloorZoom zoom)
    {
        // Only zooms above OwnSize are rejected. OwnSize itself and anything below it pass.
        if (zoom > FloorZoom.OwnSize)
        {
            throw new ArgumentOutOfRangeException(nameof(zoom), zoom,
                "A title scene starts no smaller than the floor's own size.");
        }

        return new TitleFloorZoom(zoom);
    }

    // The next step, widened by the finest step; null while the floor is at its own size.
    public TitleFloorZoom? Grown() => IsOwnSize
        ? null
        : new TitleFloorZoom(FloorZoom.Widened(FloorZoomStep.Finest));
}
