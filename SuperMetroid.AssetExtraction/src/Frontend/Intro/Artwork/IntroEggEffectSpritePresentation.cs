/*
 * Wraps a pose-to-composition table covering the egg, its shell and the slime. The table and its
 * family tag are reachable only through an ICinematicSpriteFrames reference.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The IntroEggEffect family's sprite frames: the egg, its shell and the slime.</summary>
public sealed partial class IntroEggEffectSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly constructs it. The table goes through Ensure.NotNull before
    /// it is stored.
    /// </summary>
    internal IntroEggEffectSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.IntroEggEffect;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
