using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Ties one typed message to its screen position and the colouring it is drawn in.
/// </summary>
internal readonly partial record struct EndingTextDefinition(
    Offset16<ScreenPixels> Position,
    EndingSpriteColouring Colouring,
    EndingTypedText Text)
{
}
