namespace SuperMetroid.AssetExtraction.Samus;

using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Poses;
using System.Diagnostics.CodeAnalysis;

/// <summary>
/// How reads walk the program graph: every frame of every program is followed across the places
/// that hand it on and past each program's own extent into the programs laid after it, so the
/// document's overread claims can be checked against what the game does.
/// </summary>
internal sealed partial class SamusAnimationLayout
{
    /// <summary>The bank holding the animation delay bytes.</summary>
    private const int DelayTableBank = 0x91_0000;

    /// <summary>An animation frame in one program's own extent.</summary>
    private readonly record struct LayoutPlace(SamusPoseAnimation Animation, int Offset);

    /// <summary>Everything one place's reading turned out, beside the place itself.</summary>
    private readonly record struct ReachedPlace(LayoutPlace At, StepRead Read);

    /// <summary>One program's successor in the cartridge, and how far later it begins.</summary>
    private readonly record struct Successor(SamusPoseAnimation Animation, int Shift);

    /// <summary>
    /// For every program, each frame from a segment's cue to that segment's end, by name, with the
    /// name of the frame that follows it.
    /// </summary>
    internal Dictionary<string, IReadOnlyDictionary<string, string>> FramesAfterCues()
    {
        return programs.ToDictionary(animation => SamusAnimationNameKeys.Installed.Of(animation.Name), animation =>
        {
            var proofs = new Dictionary<string, string>(StringComparer.Ordinal);
            var start = 0;
            for (var segment = 0; segment < animation.Segments.Count - 1; segment++)
            {
                var playback = animation.Segments[segment];
                var cue = start + playback.CueFrame;
                var end = start + Span(animation, segment);
                var cueStep = playback.End;
                if (cueStep is not null)
                {
                    // A cue that continues into the next segment must be the last frame of its
                    // span. Otherwise the frames laid after it would never play.
                    if (cueStep.ContinuesToNextSegment && end != cue + 1)
                    {
                        throw new InvalidDataException(
                            $"The {animation.Name} animation's {playback.Name} cue continues into the next segment " +
                            $"past frames laid out after it.");
                    }

                    // A continuing cue hands on at once, so its own frame is left out. A cue that
                    // stops play is included. Each frame up to the span's end maps to the next
                    // frame's name, which may be the first frame of the next segment.
                    var below = cueStep.ContinuesToNextSegment ? cue + 1 : cue;
                    for (var offset = below; offset < end; offset++)
                    {
                        proofs.Add(animation.NameOf(FrameAt(animation, offset)), animation.NameOf(FrameAt(animation, offset + 1)));
                    }
                }

                start = end;
            }

            return (IReadOnlyDictionary<string, string>)proofs;
        }, StringComparer.Ordinal);
    }

    /// <summary>
    /// The program's own step <paramref name="offset"/> frames in; none before its start.
    /// </summary>
    internal static SamusPoseAnimationStep? OwnStepAt(SamusPoseAnimation animation, int offset) =>
        offset < 0 ? null : Ensure.NotNull(animation).TryStepAt(FrameAt(animation, offset));

    /// <summary><see cref="TryRead"/> as a nullable reading.</summary>
    internal StepRead? Read(SamusPoseAnimation animation, int offset)
    {
        return TryRead(animation, offset, out var read) ? read : null;
    }

    /// <summary>
    /// What playing <paramref name="animation"/>'s own frame <paramref name="offset"/>
    /// frames in reads, followed past the program's own steps into the programs laid after it.
    /// False where the read reaches no step.
    /// </summary>
    internal bool TryRead(SamusPoseAnimation animation, int offset, out StepRead read)
    {
        read = default;
        var current = animation;
        var frame = offset;
        var shift = 0;
        var step = StepOf(current, frame);
        // Each step past a program's own steps moves the read into the successor, in that
        // program's frame space. Frame 14 with a successor shifted 12 reads frame 2 there, with
        // shift 12. A frame before the successor's start reaches nothing.
        while (step is null)
        {
            // A frame past the program's own steps reads on into the program laid after it.
            if (successors[current] is not { } next || frame < next.Shift)
            {
                return false;
            }

            current = next.Animation;
            frame -= next.Shift;
            shift += next.Shift;
            step = StepOf(current, frame);
        }

        read = new StepRead(step, current, frame, shift);
        return true;
    }

    /// <summary>
    /// A cue's target is named in the program where the read landed. Adding the shift brings its
    /// offset back into the starting program's frames. Target offset 3 in a successor shifted 12 is
    /// offset 15.
    /// </summary>
    internal int TargetOffset(SamusPoseAnimation animation, int offset, SamusAnimationFrame target)
    {
        if (!TryRead(animation, offset, out var read))
        {
            throw new InvalidDataException(
                $"Samus animation frame {offset} of the {animation.Name} animation reads no step whose cue could name a frame.");
        }

        return Offset(read.Animation, read.Animation.Require(target)) + read.Shift;
    }

    /// <summary>
    /// The decoded cue value steps of every program, by frame name -- stated once where the bytes
    /// are in hand.
    /// </summary>
    internal Dictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.CueValueStep>> DocumentCueValueSteps()
    {
        return programs.ToDictionary(
            animation => SamusAnimationNameKeys.Installed.Of(animation.Name), animation => documentCueValueSteps[animation], StringComparer.Ordinal);
    }

    /// <summary>
    /// Every frame a run carried past its own extent, by program.
    /// </summary>
    internal Dictionary<string, IReadOnlyDictionary<string, SamusOverreadDocument.ReadPast>> ReadsPast()
    {
        var reads = programs.ToDictionary(
            animation => animation, _ => new SortedDictionary<int, SamusOverreadDocument.ReadPast>());
        foreach (var reached in Reached())
        {
            // Only reads that left their own program are reported. Reached visits each place once,
            // so the SortedDictionary.Add never meets a duplicate offset.
            if (reached.Read.Shift > 0)
            {
                reads[reached.At.Animation].Add(reached.At.Offset, ReadPast(reached.At.Animation, reached.Read));
            }
        }

        return programs.ToDictionary(animation => SamusAnimationNameKeys.Installed.Of(animation.Name), animation =>
            (IReadOnlyDictionary<string, SamusOverreadDocument.ReadPast>)reads[animation].ToDictionary(
                pair => animation.NameOf(FrameAt(animation, pair.Key)), pair => pair.Value, StringComparer.Ordinal), StringComparer.Ordinal);
    }

    private static SamusOverreadDocument.ReadPast ReadPast(SamusPoseAnimation animation, StepRead read)
    {
        var program = read.Animation;
        SamusAnimationFrame[] gives = read.Step switch
        {
            SamusAnimationRepeat repeat => [repeat.Target],
            SamusAnimationWallJumpSelect select => [select.OrdinaryFrame, select.SpaceJumpFrame, select.ScrewAttackFrame],
            _ => Array.Empty<SamusAnimationFrame>(),
        };
        var targets = new Dictionary<string, string>(StringComparer.Ordinal);
        foreach (var target in gives)
        {
            var frame = program.Require(target);
            // Each target is named twice: as the landed program calls it, and as the starting
            // program calls the same shifted offset.
            var playedAs = animation.NameOf(FrameAt(animation, Offset(program, frame) + read.Shift));
            targets[program.NameOf(frame)] = playedAs;
        }

        return new SamusOverreadDocument.ReadPast(
            SamusAnimationNameKeys.Installed.Of(program.Name), program.NameOf(FrameAt(program, read.Frame)), targets);
    }

    /// <summary>
    /// A program's own step wins. A decoded cue value step only fills frames the program's own
    /// steps leave empty.
    /// </summary>
    private SamusPoseAnimationStep? StepOf(SamusPoseAnimation animation, int frame) =>
        OwnStepAt(animation, frame) ?? (cueValueSteps[animation].TryGetValue(frame, out var decoded) ? decoded : null);

    /// <summary>The decoded step's own vocabulary, named once.</summary>
    private static SamusOverreadDocument.CueValueStep Named(SamusPoseAnimation animation, SamusAnimationCueValueDecoding.DecodedStep step)
    {
        var kind = CueValueStepKindKeys.Installed.Of(step.Kind);
        var ticks = step.Ticks;
        IReadOnlyList<string>? frames = step.Frames is { } dealt
            ? [.. dealt.Select(frame =>
            {
                // Decoded frames are offsets from the program's start. A negative one names no
                // frame.
                if (frame < 0)
                {
                    throw new InvalidDataException($"A Samus animation cue value selects frame {frame}, before its program's start.");
                }

                return animation.NameOf(FrameAt(animation, frame));
            })]
            : null;
        return new SamusOverreadDocument.CueValueStep(kind, ticks, frames, step.Items, step.Poses);
    }

    /// <summary>Every place the program reads reaches, with what it reads there.</summary>
    private List<ReachedPlace> Reached()
    {
        // Each place is queued at most once, so loops and restarts still let the walk end.
        var visited = new HashSet<LayoutPlace>();
        var pending = new Queue<LayoutPlace>();
        void Visit(SamusPoseAnimation animation, int offset)
        {
            // Offsets before a program's start are never read.
            if (offset >= 0 && visited.Add(new LayoutPlace(animation, offset)))
            {
                pending.Enqueue(new LayoutPlace(animation, offset));
            }
        }

        foreach (var animation in programs)
        {
            // The bound is inclusive, so each program's first frame past its own extent is read
            // too.
            for (var offset = 0; offset <= Length(animation); offset++)
            {
                Visit(animation, offset);
            }

            foreach (var entry in SamusAnimationPlaces.All)
            {
                // Every place's offset, and the frame after it, is seeded in every program, not
                // only the place's own. The same offset may be played elsewhere.
                Visit(animation, Offset(entry));
                Visit(animation, Offset(entry) + 1);
            }
        }

        var found = new List<ReachedPlace>();
        while (pending.TryDequeue(out var at))
        {
            // A place whose read reaches no step has nothing to follow.
            if (Read(at.Animation, at.Offset) is not { } read)
            {
                continue;
            }

            found.Add(new ReachedPlace(at, read));
            // Delays and holds fall through to the next frame. Steps that move the run add their
            // targets. Transitions leave the program and add nothing. An unknown step kind throws.
            // Offsets stay in the starting program's frame space.
            foreach (var reached in Following(at.Animation, at.Offset, read.Step))
            {
                Visit(at.Animation, reached);
            }
        }

        return found;
    }

    /// <summary>
    /// For each place, the name its offset carries in every other program.
    /// </summary>
    internal Dictionary<string, IReadOnlyDictionary<string, string>> PlaceLandings()
    {
        return SamusAnimationPlaces.All.ToDictionary(place => SamusAnimationPlaceNameKeys.Installed.Of(place.Name),
            place => programs
                .Where(animation => animation != place.Animation)
                .ToDictionary(animation => SamusAnimationNameKeys.Installed.Of(animation.Name),
                    animation => animation.NameOf(FrameAt(animation, Offset(place))), StringComparer.Ordinal) as IReadOnlyDictionary<string, string>,
            StringComparer.Ordinal);
    }

    /// <summary>Every frame outside the step's own that following it may reach.</summary>
    private int[] Following(SamusPoseAnimation animation, int offset, SamusPoseAnimationStep step) =>
        step switch
        {
            SamusAnimationDelay or SamusAnimationHold => [offset + 1],
            SamusAnimationInstallDrainedFall or SamusAnimationLoopUnlessLowEnergy or SamusAnimationRestart or
                SamusAnimationRepeat or SamusAnimationWallJumpSelect => MovedTo(animation, offset, step),
            SamusAnimationTransition or SamusAnimationTurnTransition or SamusAnimationItemTransition or
                SamusAnimationItemAirborneTransition or SamusAnimationVerticalSpeedTransition => [],
            _ => throw new InvalidDataException($"Samus animation step {step} has no playback."),
        };

    /// <summary>
    /// The byte play reads as a delay at every frame a run may move to that holds no delay of its
    /// own, by program and frame name.
    /// </summary>
    internal Dictionary<string, IReadOnlyDictionary<string, int>> DelaysRead(IImportCartridgeSource cartridge)
    {
        Ensure.NotNull(cartridge);
        var moved = programs.ToDictionary(animation => animation, _ => new SortedSet<int>());
        foreach (var animation in programs)
        {
            // Seeds are the program's start, its after-start frame, and every place's offset. To
            // these the walk adds every frame a moving step can land on.
            moved[animation].Add(0);
            moved[animation].Add(Offset(animation, animation.AfterStart));
            foreach (var place in SamusAnimationPlaces.All)
            {
                moved[animation].Add(Offset(place));
            }
        }

        foreach (var reached in Reached())
        {
            moved[reached.At.Animation].UnionWith(MovedTo(reached.At.Animation, reached.At.Offset, reached.Read.Step));
        }

        return programs.ToDictionary(animation => SamusAnimationNameKeys.Installed.Of(animation.Name), animation =>
            (IReadOnlyDictionary<string, int>)moved[animation]
                .Where(offset => OwnStepAt(animation, offset) is not SamusAnimationDelay)
                .ToDictionary(
                    offset => animation.NameOf(FrameAt(animation, offset)),
                    offset => (int)cartridge.ReadCartridgeByte(SnesAddressMath.AddWithinBank(DelayTableBank, starts[animation] + offset)),
                    StringComparer.Ordinal), StringComparer.Ordinal);
    }

    /// <summary>Every frame of its own program a step that moves the run may move it to.</summary>
    private int[] MovedTo(SamusPoseAnimation animation, int offset, SamusPoseAnimationStep step) =>
        step switch
        {
            SamusAnimationInstallDrainedFall => [offset + 1],
            SamusAnimationLoopUnlessLowEnergy => [offset + 1, 0],
            SamusAnimationRestart => [0],
            SamusAnimationRepeat repeat => [TargetOffset(animation, offset, repeat.Target)],
            SamusAnimationWallJumpSelect select =>
            [
                TargetOffset(animation, offset, select.OrdinaryFrame),
                TargetOffset(animation, offset, select.SpaceJumpFrame),
                TargetOffset(animation, offset, select.ScrewAttackFrame),
            ],
            _ => [],
        };
}
