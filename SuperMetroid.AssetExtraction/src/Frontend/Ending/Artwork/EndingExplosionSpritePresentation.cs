/*
 * Wraps the EndingExplosion family's compositions by pose and answers ICinematicSpriteFrames with
 * that table and the EndingExplosion tag, both as explicit members reachable only through the
 * interface.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>The EndingExplosion family's sprite frames, one composition per pose the ending shows.</summary>
public sealed partial class EndingExplosionSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly builds one; the table passes Ensure.NotNull before it is
    /// kept.
    /// </summary>
    internal EndingExplosionSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.EndingExplosion;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
