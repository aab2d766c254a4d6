using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// Conversions between the canonical planes, each the engine's own reinterpretation made explicit: room
/// positions and displacements carry over to the plane with their axes wrapped, while map and background
/// offsets carry over verbatim.
/// </summary>
public static partial class PlaneConversions
{
    /// <summary>The plane scroll at a room position, reinterpreted verbatim.</summary>
    public static Position16<PlanePixels> AsPlaneScroll(this Position16<RoomPixels> scroll) => new(scroll.X, scroll.Y);

    /// <summary>The plane scroll a room displacement reinterprets to, wrapping each axis.</summary>
    public static Position16<PlanePixels> AsPlaneScroll(this Offset16<RoomPixels> view) => Position16<PlanePixels>.Wrapped(view.X, view.Y);

    /// <summary>The plane offset a map offset carries over to.</summary>
    public static Offset16<PlanePixels> AsPlaneOffset(this Offset16<MapPixels> scroll) => new(scroll.X, scroll.Y);

    /// <summary>The plane offset a room position reinterprets to, wrapping each axis.</summary>
    public static Offset16<PlanePixels> AsPlaneOffset(this Position16<RoomPixels> scroll) => Offset16<PlanePixels>.Wrapped(scroll.X, scroll.Y);

    /// <summary>The plane offset a background offset carries over to.</summary>
    public static Offset16<PlanePixels> AsPlaneOffset(this Offset16<BackgroundPixels> scroll) => new(scroll.X, scroll.Y);
}
