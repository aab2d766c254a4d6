using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Menus;

/// <summary>
/// A named animation frame painted with its top-left corner at a given plane
/// coordinate.
/// </summary>
internal readonly partial record struct PlacedFrame(string Frame, Position16<PlanePixels> Origin);
