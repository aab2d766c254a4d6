using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Frontend.Menus;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// Compiles an authored cinematic sprite frame into the parts it draws from the cinematic object
/// page, which is laid out and checked as the menu pages are.
/// </summary>
internal static partial class IntroCinematicSpriteCompiler
{
    internal static SpriteComposition Compile(SpriteVisualPart[] parts, string frameName) =>
        MenuSpriteCompiler.Compile(parts, frameName);
}
