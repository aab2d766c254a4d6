using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Cinematics;

/// <summary>
/// Spritemap is nullable; users must handle a pose without a cartridge address.
/// </summary>
internal readonly partial record struct CinematicSpritemapSource(
    CinematicSpritePose Pose,
    SnesAddress? Spritemap
);
