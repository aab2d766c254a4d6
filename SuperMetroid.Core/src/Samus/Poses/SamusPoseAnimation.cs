using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Samus.Poses;

/// <summary>
/// One animation, held as its ordered segments, each with the delays for each
/// of its frames and an optional cue.
/// </summary>
internal sealed partial class SamusPoseAnimation : IStateGraphNode
{
    private readonly SamusAnimationSegment[] segments;

    /// <summary>
    /// Validates and holds the animation's segments, in play order.
    /// </summary>
    internal SamusPoseAnimation(SamusAnimationName name, IReadOnlyList<SamusAnimationSegment> segments)
    {
        // The name is set before the checks so that their messages can name the animation.
        Ensure.NotNull(segments, nameof(segments));
        Name = name;
        if (segments.Count == 0)
            throw new ArgumentException("An animation holds at least one segment.", nameof(segments));

        // IndexOf takes the first segment with a name, so a duplicate would leave the later
        // segment unreachable.
        if (segments.Select(segment => segment.Name).Distinct().Count() != segments.Count)
            throw new ArgumentException("Two segments of an animation share a name.", nameof(segments));

        if (segments.Any(segment => segment.IsLead && segment.Delays.Count == 0))
            throw new ArgumentException("A lead of an animation holds no frame.", nameof(segments));

        // The exception text holds the rule: a lead plays on into the segment after it, so the
        // last segment cannot be one.
        if (segments[^1].IsLead)
            throw new ArgumentException(
                "An animation's last segment is a lead, with no segment to play on into.",
                nameof(segments));

        // ToArray builds a new array, so later changes to the caller's list do not reach this
        // animation.
        this.segments = segments.ToArray();
        // The comparer is bound to this animation's Compare, and Compare orders by this
        // animation's segment order. The method is registered below so the comparer can be saved
        // and restored with it.
        FrameOrder = Comparer<SamusAnimationFrame>.Create(Compare);
    }

    /// <summary>
    /// The animation's name.
    /// </summary>
    internal SamusAnimationName Name { get; }

    /// <summary>
    /// The animation's segments, in play order.
    /// </summary>
    internal IReadOnlyList<SamusAnimationSegment> Segments => segments;

    /// <summary>
    /// Orders this animation's frames; see <see cref="Compare" />.
    /// </summary>
    internal IComparer<SamusAnimationFrame> FrameOrder { get; }

    /// <summary>
    /// The animation's segment holding <paramref name="name" />.
    /// </summary>
    internal SamusAnimationSegment Segment(SamusAnimationSegmentName name)
        => segments[IndexOf(name)];

    /// <summary>
    /// Frame <paramref name="frame" /> of <paramref name="segment" />,
    /// checked to be a frame of this animation.
    /// </summary>
    internal SamusAnimationFrame Frame(SamusAnimationSegmentName segment, int frame)
        => Require(new SamusAnimationFrame(segment, frame));

    /// <summary>
    /// <paramref name="frame" />, checked to be a frame of this animation.
    /// </summary>
    internal SamusAnimationFrame Require(SamusAnimationFrame frame)
    {
        var segment = segments[IndexOf(frame.Segment)];
        // Frames below zero are always rejected. The upper bound applies only to a segment without
        // a cue. With a cue, frames past the delays stay valid, since the cue frame and later
        // frames lie there.
        if (frame.Frame < 0 || (segment.End == null && frame.Frame >= segment.Delays.Count))
            throw new ArgumentException($"Animation {Name} has no frame {frame}.", nameof(frame));

        return frame;
    }

    /// <summary>
    /// The place <paramref name="name" /> of this animation, at frame
    /// <paramref name="frame" /> of <paramref name="segment" />.
    /// </summary>
    internal SamusAnimationPlace Place(SamusAnimationPlaceName name, SamusAnimationSegmentName segment, int frame)
        => new(name, this, Frame(segment, frame));

    /// <summary>
    /// The name of <paramref name="frame" />: its segment's key, a dot and
    /// its decimal frame number.
    /// </summary>
    internal string NameOf(SamusAnimationFrame frame)
    {
        var checkedFrame = Require(frame);
        // For example, frame 3 of a segment keyed "run" is named "run.3". FrameNamed reads this
        // form back.
        return SamusAnimationSegmentNameKeys.Installed.Of(checkedFrame.Segment) + "."
            + checkedFrame.Frame.ToString(System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Restoring skips the main constructor's checks and takes the segments as they were written.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private SamusPoseAnimation(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // The instance is registered before its fields are read. A field that refers back to it,
        // such as the comparer bound to its Compare, can then resolve to it.
        __reader.Created(this);
        // The field count and field order must match those in the write method.
        __reader.Fields(3);
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_0);
        segments = __reader.Read<SamusAnimationSegment[]>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_1);
        Name = __reader.ReadEnum<SamusAnimationName>();
        __reader.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_2);
        FrameOrder = __reader.Read<System.Collections.Generic.IComparer<SamusAnimationFrame>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry)
        => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered.
        if (!__registry.Begin(typeof(SamusPoseAnimation))) return;
        __registry.Node<SamusPoseAnimation>(
            new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusPoseAnimation"), 
            (IStateGraphWriter __writer, SamusPoseAnimation __value) =>
                __value.__StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(__writer), 
            (IStateGraphReader __reader) => 
            {
                return new SamusPoseAnimation(__reader, default);
            }
            , 
            (SamusPoseAnimation __value, IStateGraphVisitor __visitor) =>
                __value.__StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(__visitor), 
            null);
        // These register the types of the saved fields: the segment array, the name enum and the
        // frame comparer.
        __registry.Array<SamusAnimationSegment>();
        __registry.Enum<SamusAnimationName>(new StateGraphName("SuperMetroid.Core.Samus.Poses.SamusAnimationName"), false);
        __registry.Comparer<SamusAnimationFrame>();
        // The comparison is registered under this signature string so a comparer wrapping Compare
        // can be restored against its animation. Any other target yields null.
        __registry.Method<Comparison<SamusAnimationFrame>>(
            "SuperMetroid.Core.Samus.Poses.SamusPoseAnimation::Compare(SuperMetroid.Core.Samus.Poses.SamusAnimationFrame,SuperMetroid.Core.Samus.Poses.SamusAnimationFrame)",
            (object __target) => __target is SamusPoseAnimation animation
                ? new Comparison<SamusAnimationFrame>(animation.Compare)
                : null);
    }
    /// <summary>
    /// These strings are the names the fields are saved under. Writer, reader and visitor must
    /// share them.
    /// </summary>
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_0 = new StateGraphField("SuperMetroid.Core.Samus.Poses.SamusPoseAnimation", "segments");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_1 = new StateGraphField("SuperMetroid.Core.Samus.Poses.SamusPoseAnimation", "Name");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_2 = new StateGraphField("SuperMetroid.Core.Samus.Poses.SamusPoseAnimation", "FrameOrder");

    /// <summary>
    /// The constructor requires at least one segment, so segments[0] exists.
    /// </summary>
    internal SamusAnimationFrame Start => new(this.segments[0].Name, 0);

    /// <summary>
    /// FrameAfter ignores cues. If the first segment has one delay and no cue, this is frame 0 of
    /// the second segment.
    /// </summary>
    internal SamusAnimationFrame AfterStart => this.FrameAfter(this.Start);

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(__writer);
    }
    
    private void __StateWriteOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(IStateGraphWriter __writer)
    {
        __writer.Fields(3);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_0);
        __writer.Write(this.segments);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_1);
        __writer.WriteEnum<SamusAnimationName>(this.Name);
        __writer.Field(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_2);
        __writer.Write(this.FrameOrder);
    }

    private void __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(IStateGraphVisitor __visitor)
    {
        // Name is an enum and holds no child, so it is not visited.
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_0, this.segments);
        __visitor.Child(__StateField_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation_2, this.FrameOrder);
    }

    private void __StateVisit_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Samus_Poses_SamusPoseAnimation(__visitor);
    }

    /// <summary>
    /// The frame of this animation that <paramref name="name" /> names, as
    /// written by <see cref="NameOf" />.
    /// </summary>
    internal SamusAnimationFrame FrameNamed(string name)
    {
        Ensure.NotNull(name, nameof(name));
        // The last dot is used, so a segment key may itself contain dots. A separator at index 0,
        // or no dot at all, leaves no key.
        var separator = name.LastIndexOf('.');
        if (separator <= 0
            || !SamusAnimationSegmentNameKeys.Installed.TryParse(name[..separator], out var segment)
            || !int.TryParse(name.AsSpan(separator + 1),
                System.Globalization.NumberStyles.None,
                System.Globalization.CultureInfo.InvariantCulture,
                out var frame))
        {
            // Malformed names are stored data, so this throws InvalidDataException rather than
            // ArgumentException.
            throw new InvalidDataException($"'{name}' names no animation frame.");
        }

        var owner = Array.Find(segments, candidate => candidate.Name == segment);
        // This applies the same bound as Require: frames past the delays count only in a segment
        // with a cue.
        if (owner == null || (owner.End == null && frame >= owner.Delays.Count))
            throw new InvalidDataException($"'{name}' names no frame of the {Name} animation.");

        return new SamusAnimationFrame(segment, frame);
    }

    /// <summary>
    /// The step at <paramref name="frame" />: its delay when the frame has
    /// one, else its segment's cue on the segment's cue frame, else none.
    /// </summary>
    internal SamusPoseAnimationStep? TryStepAt(SamusAnimationFrame frame)
    {
        // Require throws first for a frame this animation does not hold.
        var segment = Segment(Require(frame).Segment);
        var delay = TryDelayAt(frame);
        if (delay != null)
            return delay;

        // A frame past the delays yields the cue only on the cue frame. Every other frame past the
        // delays yields null.
        return frame.Frame == segment.CueFrame ? segment.End : null;
    }

    /// <summary>
    /// The delay played at <paramref name="frame" />, or none of a frame
    /// without one.
    /// </summary>
    internal SamusAnimationDelay? TryDelayAt(SamusAnimationFrame frame)
    {
        var segment = Segment(Require(frame).Segment);
        // With 3 delays, frames 0 to 2 have delays and frame 3 and above have none.
        return frame.Frame >= segment.Delays.Count
            ? null
            : new SamusAnimationDelay(segment.Delays[frame.Frame]);
    }

    /// <summary>
    /// The frame after <paramref name="frame" />. A cue that continues to
    /// the next segment leads into that segment's first frame; any other cue
    /// hands the frame to <paramref name="framesBeyondAnimation" />.
    /// </summary>
    internal SamusAnimationFrame Next(
        SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation)
    {
        Ensure.NotNull(framesBeyondAnimation, nameof(framesBeyondAnimation));
        var index = IndexOf(Require(frame).Segment);
        var segment = this.segments[index];
        var cue = segment.End;
        // Frames without a cue, frames before the cue frame and all frames of the last segment
        // advance plainly within the animation.
        if (cue == null || frame.Frame < segment.CueFrame || index == this.segments.Length - 1)
            return FrameAfter(frame);

        // Frames past the cue frame, and a cue that does not continue, are left for the caller to
        // place.
        if (frame.Frame != segment.CueFrame || !cue.ContinuesToNextSegment)
            return framesBeyondAnimation.FrameAfterCue(this.Name, frame);

        return new SamusAnimationFrame(this.segments[index + 1].Name, 0);
    }

    /// <summary>
    /// The frame played after <paramref name="frame" /> within the
    /// animation: the next frame of its segment, or the next segment's
    /// frame 0 after the last frame of a segment without a cue.
    /// </summary>
    private SamusAnimationFrame FrameAfter(SamusAnimationFrame frame)
    {
        var index = IndexOf(frame.Segment);
        var segment = this.segments[index];
        // With 4 delays and no cue, frame 3 is followed by frame 0 of the next segment. With a
        // cue, frame 3 is followed by frame 4.
        return segment.End == null && frame.Frame + 1 == segment.Delays.Count
            ? new SamusAnimationFrame(this.segments[index + 1].Name, 0)
            : frame with { Frame = frame.Frame + 1 };
    }

    /// <summary>
    /// Orders frames by the segment holding each, then by the frame. A
    /// comparer for animation frames.
    /// </summary>
    internal int Compare(SamusAnimationFrame left, SamusAnimationFrame right)
    {
        // Segments compare by play position, not by name. Frame numbers decide only within one
        // segment. A segment outside this animation throws.
        var segments = IndexOf(left.Segment).CompareTo(IndexOf(right.Segment));
        return segments == 0
            ? left.Frame.CompareTo(right.Frame)
            : segments;
    }

    private int IndexOf(SamusAnimationSegmentName name)
    {
        // The constructor keeps names unique, so the first match is the only one.
        var index = Array.FindIndex(this.segments, candidate => candidate.Name == name);
        if (index < 0)
            throw new ArgumentException($"Animation {Name} has no segment {name}.", nameof(name));

        return index;
    }
}
