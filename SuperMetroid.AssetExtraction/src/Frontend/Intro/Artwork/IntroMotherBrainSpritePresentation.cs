/*
 * Wraps a pose-to-composition table for Mother Brain's pulse and exposes it, with its family tag,
 * only through explicitly implemented ICinematicSpriteFrames members.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The IntroMotherBrain family's sprite frames: Mother Brain's pulse.</summary>
public sealed partial class IntroMotherBrainSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly constructs it. The table goes through Ensure.NotNull before
    /// it is stored.
    /// </summary>
    internal IntroMotherBrainSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.IntroMotherBrain;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
