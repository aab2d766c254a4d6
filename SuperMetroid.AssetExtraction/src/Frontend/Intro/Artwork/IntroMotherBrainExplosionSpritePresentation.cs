/*
 * Wraps a pose-to-composition table for both explosion sizes. The table and its family tag are
 * reachable only through an ICinematicSpriteFrames reference, since both members are implemented
 * explicitly.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The IntroMotherBrainExplosion family's sprite frames: the small and big explosions.</summary>
public sealed partial class IntroMotherBrainExplosionSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly constructs it. The table goes through Ensure.NotNull before
    /// it is stored.
    /// </summary>
    internal IntroMotherBrainExplosionSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.IntroMotherBrainExplosion;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
