using System.Collections.Generic;
using SuperMetroid.Core.Frontend.Intro;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>
/// The IntroCaret family's one frame: the narration's caret.
/// </summary>
internal static partial class IntroCaretSpriteDefinitions
{
    /// <summary>
    /// Listing order is the frame sequence. The stock part counts are data the repository lacks:
    /// each frame takes one.
    /// </summary>
    internal static IReadOnlyList<CinematicSpriteFrameDefinition> Frames { get; } =
    [
        new("caret-visible", CinematicSpritePose.CaretVisible, 1),
    ];
}
