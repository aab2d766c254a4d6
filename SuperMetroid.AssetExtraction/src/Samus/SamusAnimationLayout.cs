using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>
/// The layout of every Samus animation program as the cartridge packs them end to end. Ranges
/// that merely follow one another overlap: a read that runs past a program's own steps goes on
/// into the program laid after it.
/// </summary>
internal sealed partial class SamusAnimationLayout : IStateGraphNode
{
    /// <summary>
    /// The step a frame reads, the program and frame it was read in, and how far past the
    /// starting program's extent the read ran.
    /// </summary>
    internal readonly record struct StepRead(SamusPoseAnimationStep Step, SamusPoseAnimation Animation, int Frame, int Shift);

    private readonly SamusPoseAnimation[] programs;
    private readonly Dictionary<SamusPoseAnimation, Successor?> successors;
    private readonly Dictionary<SamusPoseAnimation, int> starts;

    /// <summary>
    /// The operand step decoded from each program's bytes, by the animation frame it stands at.
    /// A read past a program's extent can land inside a later program's bytes; this is where
    /// those bytes already established what the step is.
    /// </summary>
    private readonly Dictionary<SamusPoseAnimation, IReadOnlyDictionary<int, SamusPoseAnimationStep>> cueValueSteps;

    /// <summary>
    /// The same steps as their overread-proof form, already keyed by the frame name the document
    /// parser reconstructs: measured once where the bytes are in hand, not derived again later.
    /// </summary>
    private readonly Dictionary<SamusPoseAnimation, IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>> documentCueValueSteps;

    private SamusAnimationLayout(
        SamusPoseAnimation[] programs,
        Dictionary<SamusPoseAnimation, Successor?> successors,
        Dictionary<SamusPoseAnimation, int> starts,
        Dictionary<SamusPoseAnimation, IReadOnlyDictionary<int, SamusPoseAnimationStep>> cueValueSteps,
        Dictionary<SamusPoseAnimation, IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>> documentCueValueSteps)
    {
        this.programs = programs;
        this.successors = successors;
        this.starts = starts;
        this.cueValueSteps = cueValueSteps;
        this.documentCueValueSteps = documentCueValueSteps;
    }

    /// <summary>
    /// Reads every program's layout from the cartridge, recording which program follows each one.
    /// </summary>
    internal static SamusAnimationLayout Read(IImportCartridgeSource cartridge)
    {
        // A program's successor is the one laid next in the cartridge. Its shift is the gap
        // between the two starts: with starts 40 and 52, the shift is 12. The last program laid
        // has no successor, so reads past its end find nothing.
        Ensure.NotNull(cartridge);
        var laid = SamusAnimationProgramLayout.Read(cartridge);
        var successors = new Dictionary<SamusPoseAnimation, Successor?>();
        for (var index = 0; index < laid.Length; index++)
        {
            successors.Add(
                laid[index].Program,
                index + 1 >= laid.Length ? null : new Successor(laid[index + 1].Program, laid[index + 1].Start - laid[index].Start));
        }

        var decoded = SamusAnimationCueValueDecoding.CueValueSteps(cartridge, laid);
        var cueValueSteps = new Dictionary<SamusPoseAnimation, IReadOnlyDictionary<int, SamusPoseAnimationStep>>();
        var documentCueValueSteps = new Dictionary<SamusPoseAnimation, IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>>();
        foreach (var layout in laid)
        {
            var animation = layout.Program;
            // Each decoded step is named in its own program's frame space. The two maps built from
            // it differ only in their key: the frame offset, or the frame name.
            var byFrame = decoded[animation].ToDictionary(pair => pair.Key, pair => Named(animation, pair.Value));
            documentCueValueSteps.Add(animation, byFrame.ToDictionary(
                pair => animation.NameOf(FrameAt(animation, pair.Key)),
                pair => pair.Value,
                StringComparer.Ordinal));
            cueValueSteps.Add(animation, byFrame.ToDictionary(pair => pair.Key, pair => SamusOverreadServicesReader.CueValueStep(animation, pair.Value)));
        }

        // Programs are kept in the listed name order for output. The successors keep the cartridge
        // order, because reads follow the bytes, not the listing.
        var names = new WrittenOrder<SamusAnimationName>(Ensure.EveryMemberOnce(SamusAnimationNameKeys.ListedOrder));
        return new SamusAnimationLayout(
            laid.Select(program => program.Program).OrderBy(animation => names.PlaceOf(animation.Name)).ToArray(),
            successors,
            laid.ToDictionary(program => program.Program, program => program.Start),
            cueValueSteps,
            documentCueValueSteps);
    }

    /// <summary>
    /// A place's offset in its own program's extent. Only a program's own length separates two
    /// offsets, so this holds no matter what physically lies between the ranges.
    /// </summary>
    internal static int Offset(SamusPoseAnimation animation, SamusAnimationFrame frame)
    {
        Ensure.NotNull(animation);
        // The offset is every earlier segment's span plus the frame within its segment. With spans
        // 3 and 5, frame 2 of the third segment sits at offset 3 + 5 + 2 = 10.
        var segment = IndexOf(animation, animation.Require(frame).Segment);
        // Only the last segment's frames may run past its own span.
        if (segment < animation.Segments.Count - 1 && frame.Frame >= Span(animation, segment))
        {
            throw new ArgumentException(
                $"Segment {frame.Segment} of the {animation.Name} animation spans no frame {frame.Frame}.", nameof(frame));
        }

        var offset = 0;
        for (var index = 0; index < segment; index++)
        {
            offset += Span(animation, index);
        }

        return offset + frame.Frame;
    }

    /// <summary>A place's offset in its own program's extent.</summary>
    internal static int Offset(SamusAnimationPlace place) => Offset(place.Animation, place.Frame);

    /// <summary>The animation frame <paramref name="offset"/> frames into <paramref name="animation"/>.</summary>
    internal static SamusAnimationFrame FrameAt(SamusPoseAnimation animation, int offset)
    {
        Ensure.NotNull(animation);
        Ensure.AtLeastZero(offset);
        var start = 0;
        // The last segment is skipped here so that it takes every offset beyond the earlier spans.
        // An offset past the program's own extent still gets a name in the last segment.
        for (var index = 0; index < animation.Segments.Count - 1; index++)
        {
            var span = Span(animation, index);
            if (offset < start + span)
            {
                return new SamusAnimationFrame(animation.Segments[index].Name, offset - start);
            }

            start += span;
        }

        var last = animation.Segments[animation.Segments.Count - 1];
        return new SamusAnimationFrame(last.Name, offset - start);
    }

    /// <summary>How many frames every run of <paramref name="animation"/> elapses after its start.</summary>
    internal static int StepCount(SamusPoseAnimation animation)
    {
        Ensure.NotNull(animation);
        var last = animation.Segments[animation.Segments.Count - 1];
        // Play runs up to and including the last segment's cue frame. A last cue at offset 9 gives
        // 10 frames.
        return Offset(animation, new SamusAnimationFrame(last.Name, last.CueFrame)) + 1;
    }

    /// <summary>The frames of <paramref name="animation"/>'s own segments.</summary>
    internal static int Length(SamusPoseAnimation animation) =>
        Enumerable.Range(0, Ensure.NotNull(animation).Segments.Count).Sum(segment => Span(animation, segment));

    private static int Span(SamusPoseAnimation animation, int index)
    {
        var segment = animation.Segments[index];
        var end = segment.End;
        // A segment with no ending step spans only its delays. Otherwise it spans the frames up to
        // and including its cue, the cue's operand frames, and each unnamed run laid after it. A
        // run counts its delays, one frame for its own ending step, and that step's operands. Cue
        // frame 3 with 2 operand frames and no runs gives 6.
        if (end is null)
        {
            return segment.Delays.Count;
        }

        return segment.CueFrame + 1 + SamusAnimationCueValueDecoding.OperandFrames(end)
            + SamusAnimationUnnamedRunDefinitions.All
                .Where(run => run.Animation == animation.Name && run.After == segment.Name)
                .Sum(run => run.Delays + 1 + SamusAnimationCueValueDecoding.OperandFrames(run.End));
    }

    private static int IndexOf(SamusPoseAnimation animation, SamusAnimationSegmentName name)
    {
        for (var index = 0; index < animation.Segments.Count; index++)
        {
            if (animation.Segments[index].Name == name)
            {
                return index;
            }
        }

        throw new ArgumentException($"The {animation.Name} animation has no segment {name}.", nameof(name));
    }
}
