/*
 * Wraps a pose-to-composition table for the intro caret and exposes it, with its family tag, only
 * through explicitly implemented ICinematicSpriteFrames members.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The IntroCaret family's sprite frames: the narration caret.</summary>
public sealed partial class IntroCaretSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly constructs it. The table goes through Ensure.NotNull before
    /// it is stored.
    /// </summary>
    internal IntroCaretSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.IntroCaret;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
