/*
 * Turns the design's selector parts into a looping animation and draws one of its looks at a
 * control's anchor. The constructor copies the anchors and builds a single Cycle segment with one
 * frame per step, in step order, which Cycling repeats. Draw resolves the anchor before it checks
 * entries or sheet, so a missing anchor fails first.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Pause.Artwork;

/// <summary>
/// Cycles through a selector's frames, drawing each over its square. It draws its own
/// picture rather than asking its screen to: the picture is chosen from what its square
/// means, and a screen has no such thing to say.
/// </summary>
public sealed partial class PauseSelectorPresentation : IStateGraphNode
{
    internal readonly Dictionary<string, Offset16<ScreenPixels>> anchors;

    internal PauseSelectorPresentation(PauseSelectorParts parts)
    {
        Ensure.NotNull(parts, nameof(parts));

        // The copy is keyed ordinally, so anchor names must match character for character and case
        // counts. Later changes to parts.Anchors do not reach it.
        anchors = new(parts.Anchors, StringComparer.Ordinal);
        Looks = [.. parts.Steps.Select(step => step.Look)];
        // Each step becomes one frame that shows its look for its own duration, so the step order
        // is the cycle order.
        Segments = new(new Dictionary<PauseSelectorSegment, AnimationBeat<PauseSelectorLook, NoAnimationCue>[]>
        {
            [PauseSelectorSegment.Cycle] = parts.Steps
                .Select(step => new AnimationBeat<PauseSelectorLook, NoAnimationCue>.Frame(step.Look, step.Duration))
                .ToArray(),
        });
        Cycling = Animation<PauseSelectorSegment>.Looping([Segments.Whole(PauseSelectorSegment.Cycle)]);
        InitialDurationTicks = parts.InitialDuration;
    }

    internal IReadOnlyList<PauseSelectorLook> Looks { get; }

    internal AnimationSegments<PauseSelectorSegment, PauseSelectorLook, NoAnimationCue> Segments { get; }

    internal Animation<PauseSelectorSegment> Cycling { get; }

    public int InitialDurationTicks { get; }

    internal Offset16<ScreenPixels> Anchor(PauseEquipmentControl control)
    {
        Ensure.NotNull(control, nameof(control));
        // A control naming an anchor that the design lacks is treated as bad installed data, not
        // given a default position.
        return anchors.TryGetValue(control.Anchor, out Offset16<ScreenPixels> anchor)
            ? anchor
            : throw new InvalidDataException($"The installed pause selector has no anchor {control.Anchor}.");
    }

    public void Draw(ScreenSprites entries, SpriteSheet sheet, PauseEquipmentControl control, PauseSelectorLook look)
    {
        Offset16<ScreenPixels> anchor = Anchor(control);
        // The look chooses the frame from the control's category, and that name is turned into a
        // sheet frame name.
        string category = look.FrameOf(control.Category);
        Ensure.NotNull(entries, nameof(entries))
            .AddImage(Ensure.NotNull(sheet, nameof(sheet)).Frame(PauseSelectorAnchors.SheetFrameName(category)), anchor, PictureShading.Standard);
    }

    /// <summary>What the artwork design records, restated for the engine to check.</summary>
    internal sealed partial record PauseSelectorParts : IStateGraphNode
    {
        public required IReadOnlyDictionary<string, Offset16<ScreenPixels>> Anchors { get; init; }

        public required IReadOnlyList<PauseSelectorStep> Steps { get; init; }

        public required int InitialDuration { get; init; }
    }

    internal sealed partial record PauseSelectorStep(PauseSelectorLook Look, int Duration) : IStateGraphNode;
}
