using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The map's pixels (see <see cref="Position16{TSpace}"/>): eight to each of <see cref="MapTiles"/>.
/// </summary>
public sealed partial class MapPixels : ISpatialSpace
{
}
