using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Spatial;

/// <summary>
/// The pixels of an asset to render (see <see cref="Position16{TSpace}"/>).
/// </summary>
public sealed partial class ImagePixels : ISpatialSpace
{
}
