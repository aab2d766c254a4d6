/*
 * Records which sheet pictures the ending draws and the colourings each is drawn in: poses grouped
 * by family, typed texts, and a flag for the stars. AddProgram expands an animation program into
 * its frames and passes each one through AddPose. Colouring lists never hold the same colouring
 * twice, and texts are read back in the order they were first added.
 */
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending;
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Frontend.Intro.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// Every sheet picture the ending draws - poses by family, typed texts and the stars -
/// each with the colourings it is drawn in, kept in the order they were added.
internal sealed partial class EndingSheetDraws : IStateGraphNode
{
    /// <summary>
    /// Maps family to pose to colourings, creating inner entries on first use.
    /// </summary>
    private readonly Dictionary<CinematicSpriteFamily, Dictionary<CinematicSpritePose, List<EndingSpriteColouring>>> families = new();
    private readonly Dictionary<EndingTypedText, List<EndingSpriteColouring>> texts = new();
    /// <summary>
    /// Holds each text once, in the order it was first added, so Texts can replay that order
    /// instead of depending on dictionary enumeration.
    /// </summary>
    private readonly List<EndingTypedText> textOrder = new();

    internal bool Stars { get; private set; }

    internal void AddStars() => Stars = true;

    internal void AddProgram<TAnimation, TCue>(
        CinematicSpriteFamily family, CinematicAnimations<TAnimation, CinematicSpritePose, TCue> animations, TAnimation program, EndingSpriteColouring colouring)
        where TAnimation : struct, Enum
    {
        Ensure.NotNull(animations, "animations");

        // Every frame of the segments starting at the program gets the same colouring, and AddPose
        // absorbs any pose that repeats.
        foreach (CinematicSpritePose pose in animations.Segments.FramesOf(animations.StartingWith(program)))
            AddPose(family, pose, colouring);
    }

    internal void AddText(EndingTypedText text, EndingSpriteColouring colouring)
    {
        if (!texts.TryGetValue(text, out List<EndingSpriteColouring>? colourings))
        {
            colourings = new List<EndingSpriteColouring>();
            texts.Add(text, colourings);
            textOrder.Add(text);
        }

        // A linear Contains check keeps the list free of duplicates while preserving the order
        // colourings were added.
        if (!colourings.Contains(colouring))
            colourings.Add(colouring);
    }

    internal IReadOnlyList<KeyValuePair<EndingTypedText, List<EndingSpriteColouring>>> Texts
    {
        get
        {
            List<KeyValuePair<EndingTypedText, List<EndingSpriteColouring>>> result = new();
            // A new outer list is built on each read, but its values are the same List instances
            // stored in the dictionary.
            result.AddRange(textOrder.Select(text => KeyValuePair.Create(text, texts[text])));
            return result.AsReadOnly();
        }
    }

    internal void AddPose(CinematicSpriteFamily family, CinematicSpritePose pose, EndingSpriteColouring colouring)
    {
        if (!families.TryGetValue(family, out Dictionary<CinematicSpritePose, List<EndingSpriteColouring>>? poses))
        {
            poses = new Dictionary<CinematicSpritePose, List<EndingSpriteColouring>>();
            families.Add(family, poses);
        }

        if (!poses.TryGetValue(pose, out List<EndingSpriteColouring>? colourings))
        {
            colourings = new List<EndingSpriteColouring>();
            poses.Add(pose, colourings);
        }

        if (!colourings.Contains(colouring))
            colourings.Add(colouring);
    }

    internal Dictionary<CinematicSpritePose, List<EndingSpriteColouring>> Poses(CinematicSpriteFamily family)
    {
        // A family that was never added throws instead of returning an empty map; a found map is
        // returned directly rather than copied.
        if (!families.TryGetValue(family, out Dictionary<CinematicSpritePose, List<EndingSpriteColouring>>? poses))
            throw new InvalidDataException($"The ending scene draws nothing from the {family} family.");

        return poses;
    }
}
