using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Frontend;

/// <summary>
/// Record equality compares Compose as a delegate, so floors built with separate lambdas are
/// unequal.
/// </summary>
internal sealed partial record FrontendFloor(
    SpriteSheetId Sheet,
    Func<ScreenTileSources, ComposedSpriteSheet> Compose);
