using SuperMetroid.Core.Rendering;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map;

/// <summary>
/// Where the mini-map frame's opening lies on the playfield: a 240x144
/// rectangle, x from 8 to 247 and y from 48 to 191. This is the opening the
/// map is seen through.
/// </summary>
internal static partial class MapFrameDefinitions
{
    /// <summary>The top-left corner of the opening, in playfield pixels.</summary>
    internal static readonly Position16<PlanePixels> OpeningCorner = new(8, 48);

    /// <summary>The opening's dimensions in playfield pixels.</summary>
    internal static readonly Extent16<PlanePixels> OpeningSize = new(240, 144);
}
