using System.Text.Json;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Map.Artwork;
using SuperMetroid.Core.Fx.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Map;

/// <summary>
/// Scene colours resolved from their installed form: the title's backdrop, the static menus' backdrops and the
/// Ceres haze tints.
/// </summary>
public sealed partial record SceneColours(
    RgbColor TitleBackdrop,
    MenuBackdrops Menus,
    CeresHazeTints CeresHaze) : IStateGraphNode;
