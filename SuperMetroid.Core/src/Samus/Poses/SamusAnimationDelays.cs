/*
 * Static lookups that answer step, delay, next-frame, target and landing questions for the frame
 * of a Samus pose. Each query starts from the pose's own animation, taken from its pose traits.
 * When a frame is not one of that animation's steps, the FramesBeyondAnimation argument reads past
 * the animation's end into another named animation. That second animation is then fetched from
 * ByName, so every animation a read can name must be in ByName.
 */
using System.Collections.Frozen;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus.Poses;

using DelayTable = System.Collections.Frozen.FrozenDictionary<SamusAnimationName, SamusPoseAnimation>;

internal static partial class SamusAnimationDelays
{
    /// <summary>
    /// ToDictionary throws on a duplicate animation name, so a repeated definition fails when this
    /// type first initializes, not on lookup. The door opening appended after ForwardFacing holds no
    /// delay program here, so looking it up throws.
    /// </summary>
    private static readonly DelayTable ByName = SamusAnimationDelayDefinitions.All.ToDictionary(animation => animation.Name).ToFrozenDictionary();

    /// <summary>
    /// The pose's animation comes from its traits and not from ByName, so the two lookups are
    /// independent of each other.
    /// </summary>
    internal static SamusPoseAnimation AnimationForPose(SamusPoseId pose) => SamusPoseTraits.Of(pose).Animation;

    /// <summary>
    /// The frozen dictionary indexer throws KeyNotFoundException for a name with no definition;
    /// there is no fallback.
    /// </summary>
    internal static SamusPoseAnimation AnimationNamed(SamusAnimationName name) => ByName[name];

    /// <summary>
    /// Throwing form of TryStepFor: a false result becomes an InvalidDataException naming the pose
    /// and frame.
    /// </summary>
    internal static SamusPoseAnimationStep StepFor(SamusPoseId pose, SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation) =>
        TryStepFor(pose, frame, framesBeyondAnimation, out var step)
            ? step
            : throw new InvalidDataException(
                $"Samus animation frame {frame} is not a step of pose {pose}'s animation nor of an animation a frame read past its end reaches.");

    /// <summary>
    /// Two stages: the frame's own step in the pose's animation, then the step reached by reading
    /// past its end. False means only that neither stage applies; a read that lands on no step
    /// throws, so bad read-past data is not silently treated as a missing frame.
    /// </summary>
    internal static bool TryStepFor(SamusPoseId pose, SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation,
        [NotNullWhen(true)] out SamusPoseAnimationStep? step)
    {
        Ensure.NotNull(framesBeyondAnimation);

        var animation = AnimationForPose(pose);

        // An own step may come from the animation's step table or from a cue-value step (see
        // TryOwnStep).
        if (TryOwnStep(animation, frame, framesBeyondAnimation, out step)) return true;

        if (!framesBeyondAnimation.TryReadPast(animation.Name, frame, out var read)) return false;

        // The read frame is resolved against the read animation, including that animation's
        // cue-value steps.
        return TryOwnStep(AnimationNamed(read.Animation), read.Frame, framesBeyondAnimation, out step)
            ? true
            : throw new InvalidDataException(
                $"Samus animation frame {frame} of pose {pose} reads frame {read.Frame} of the {read.Animation} animation, which names no step.");
    }

    internal static SamusAnimationDelayFrame DelayFrame(SamusPoseId pose, SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation)
    {
        Ensure.NotNull(framesBeyondAnimation);

        var animation = AnimationForPose(pose);

        // The animation's own delay wins. Only a frame it has no delay for uses the delay read
        // past the end, wrapped in the same delay type.
        var delay = animation.TryDelayAt(frame) ?? new(framesBeyondAnimation.DelayRead(animation.Name, frame));

        return new(frame, delay);
    }

    internal static SamusAnimationFrame Next(SamusPoseId pose, SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation) =>
        AnimationForPose(pose).Next(frame, framesBeyondAnimation);

    /// <summary>
    /// Resolves a frame named by a cue. If the current frame is an own step, the target is required
    /// in the pose's animation. Otherwise the target is required in the read animation, then mapped
    /// through that read's installed moves to the frame this pose actually moves to.
    /// </summary>
    internal static SamusAnimationFrame Target(SamusPoseId pose, SamusAnimationFrame at, SamusAnimationFrame target,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation)
    {
        Ensure.NotNull(framesBeyondAnimation);

        var animation = AnimationForPose(pose);

        if (TryOwnStep(animation, at, framesBeyondAnimation, out _)) return animation.Require(target);

        // Unlike TryStepFor, a frame with neither an own step nor a read past its end is an error
        // here.
        if (!framesBeyondAnimation.TryReadPast(animation.Name, at, out var read))
            throw new InvalidDataException(
                $"Samus animation frame {at} of pose {pose} reads no step whose cue could name a frame.");

        var readAnimation = AnimationNamed(read.Animation);

        var readTarget = readAnimation.Require(target);

        // Moves is keyed by frames of the read animation. A target that animation knows but the
        // read never installed a move to still throws.
        return read.Moves.TryGetValue(readTarget, out var readMove)
            ? readMove
            : throw new InvalidDataException(
                $"Samus animation frame {at} of pose {pose} reads the {read.Animation} animation, whose frame {readTarget} it has no installed move to.");
    }

    /// <summary>
    /// A place belongs to one animation. If the pose plays that animation, the place's own frame is
    /// used; otherwise the place name is translated into a landing frame within the pose's
    /// animation.
    /// </summary>
    internal static SamusAnimationFrame Land(SamusPoseId pose, SamusAnimationPlace place,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation)
    {
        Ensure.NotNull(place.Animation);
        Ensure.NotNull(framesBeyondAnimation);

        var animation = AnimationForPose(pose);

        return animation != place.Animation ? framesBeyondAnimation.Landing(place.Name, animation.Name) : place.Frame;
    }

    /// <summary>
    /// Both comparisons use the pose animation's own ordering, not raw frame numbers. At the
    /// landing frame itself, HasReached is true and HasPassed is false.
    /// </summary>
    internal static bool HasReached(SamusPoseId pose, SamusAnimationFrame frame, SamusAnimationPlace place,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation) =>
        AnimationForPose(pose).Compare(frame, Land(pose, place, framesBeyondAnimation)) >= 0;

    internal static bool HasPassed(SamusPoseId pose, SamusAnimationFrame frame, SamusAnimationPlace place,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation) =>
        AnimationForPose(pose).Compare(frame, Land(pose, place, framesBeyondAnimation)) > 0;

    /// <summary>
    /// The cue-value step is consulted only when the step table has no entry for the frame.
    /// </summary>
    private static bool TryOwnStep(SamusPoseAnimation animation, SamusAnimationFrame frame,
        FramesBeyondAnimation<SamusAnimationName, SamusAnimationFrame, SamusAnimationPlaceName, SamusPoseAnimationStep>
            framesBeyondAnimation,
        [NotNullWhen(true)] out SamusPoseAnimationStep? step)
    {
        step = animation.TryStepAt(frame) ?? framesBeyondAnimation.CueValueStep(animation.Name, frame);

        return step != null;
    }
}
