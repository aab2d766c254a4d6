using SuperMetroid.Core;

namespace SuperMetroid.Core.Spatial;

// The coordinate space of pixels on the screen.
public sealed partial class ScreenPixels : ISpatialSpace
{
}
