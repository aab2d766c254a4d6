using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

// The coordinate space of pixels on the screen.
public sealed class ScreenPixels : ISpatialSpace
{
}
