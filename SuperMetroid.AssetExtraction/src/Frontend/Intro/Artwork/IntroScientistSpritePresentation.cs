/*
 * Holds the scientist scenes' compiled sprite frames, keyed by pose, and exposes them only through
 * ICinematicSpriteFrames under the IntroScientist family.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;

/// <summary>The IntroScientist family's sprite frames: the delivered and examined baby.</summary>
public sealed partial class IntroScientistSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// The frames come from IntroCinematicArtworkFiles.LoadForImport, which compiles them from the
    /// scientist document's named frames and keys them by pose.
    /// </summary>
    internal IntroScientistSpritePresentation(IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames) =>
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);

    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.IntroScientist;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
