using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Intro.Artwork;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Stores the ending title-letter and sprite-art projections.
/// </summary>
[StateGraph]
[StateGraphEnum]
internal sealed partial record EndingSpriteArt(
        Func<EndingSpriteFamily, IIntroCinematicSpritePresentation> Pictures,
        SpriteSheet TextSheet,
        Func<PictureShade, PictureShading> Shading);
