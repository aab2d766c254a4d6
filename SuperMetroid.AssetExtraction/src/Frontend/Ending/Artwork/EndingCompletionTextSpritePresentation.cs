/*
 * Holds the EndingCompletionText family's compositions by pose for ICinematicSpriteFrames, plus a
 * second table of partial typed lines, keyed by EndingTextTyping, that the interface does not
 * carry.
 */
using SuperMetroid.AssetExtraction.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SpriteComposition = SuperMetroid.AssetExtraction.Artwork.SpriteComposition;

namespace SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;

/// <summary>The EndingCompletionText family's sprite frames, one composition per pose the ending shows.</summary>
public sealed partial class EndingCompletionTextSpritePresentation : ICinematicSpriteFrames
{
    private readonly IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames;

    /// <summary>
    /// Both tables pass Ensure.NotNull; the pose table is reachable only through the interface,
    /// while Typings stays an internal property of the class.
    /// </summary>
    internal EndingCompletionTextSpritePresentation(
        IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> frames,
        IReadOnlyDictionary<EndingTextTyping, SpriteComposition> typings)
    {
        this.frames = SuperMetroid.Core.Ensure.NotNull(frames);
        Typings = SuperMetroid.Core.Ensure.NotNull(typings);
    }

    /// <summary>The typed completion lines' partial states, one composition each.</summary>
    internal IReadOnlyDictionary<EndingTextTyping, SpriteComposition> Typings { get; }

    /// <summary>
    /// Family and Frames are explicit interface members, so code holding the class type sees only
    /// Typings.
    /// </summary>
    CinematicSpriteFamily ICinematicSpriteFrames.Family => CinematicSpriteFamily.EndingCompletionText;

    IReadOnlyDictionary<CinematicSpritePose, SpriteComposition> ICinematicSpriteFrames.Frames => frames;
}
