/*
 * Stores the CeresDestruction family's compositions by pose and serves them, with the family tag,
 * through explicit ICinematicSpriteFrames members, so both are reachable only through the
 * interface.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>The CeresDestruction family's sprite frames: the station's blasts and asteroids.</summary>
public sealed partial class CeresDestructionSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Internal, so only this assembly builds one; the table passes Ensure.NotNull before it is
    /// stored.
    /// </summary>
    internal CeresDestructionSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.CeresDestruction;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
