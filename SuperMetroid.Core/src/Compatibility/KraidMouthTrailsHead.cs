using System.Collections.Generic;
using System.IO;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// The steps Kraid's head takes, and the mouth shapes each step leaves him in.
/// </summary>
internal static partial class KraidMouthTrailsHead
{
    /// <summary>
    /// The outer and inner mouth shapes at <paramref name="place"/> among <paramref name="steps"/>.
    /// </summary>
    /// <remarks>
    /// At the first place the outer shape is the inner one of <paramref name="poseBefore"/>, if
    /// there is one. After a posed step both shapes are that pose's. After a crying step the outer
    /// shape is the inner one of the pose before it, and there is no inner shape.
    /// </remarks>
    internal static MouthShapes<TPose> ShapesAt<TPose>(
        IReadOnlyList<HeadStep<TPose>> steps,
        int place,
        TPose? poseBefore)
        where TPose : struct
    {
        Ensure.NotNull(steps, nameof(steps));
        // The place may equal steps.Count, meaning the point after the last step. The step just
        // before the place is steps[place - 1].
        Ensure.BetweenInclusive(0, steps.Count, place, nameof(place));

        if (place == 0)
        {
            MouthShape<TPose> outer = poseBefore is { } before
                ? MouthShape<TPose>.InnerOf(before)
                : MouthShape<TPose>.NoPose;
            return new MouthShapes<TPose>(outer, MouthShape<TPose>.NoPose);
        }

        if (steps[place - 1] is HeadStep<TPose>.Posed posed)
        {
            return new MouthShapes<TPose>(MouthShape<TPose>.OuterOf(posed.Pose), MouthShape<TPose>.InnerOf(posed.Pose));
        }

        // A crying step looks back only one step, so two cries in a row throw, and so does a cry
        // as the first step, since poseBefore is not consulted then. Example: with steps [Posed A,
        // Cry], place 2 gives outer InnerOf(A) and inner NoPose.
        if (place >= 2 && steps[place - 2] is HeadStep<TPose>.Posed earlier)
        {
            return new MouthShapes<TPose>(MouthShape<TPose>.InnerOf(earlier.Pose), MouthShape<TPose>.NoPose);
        }

        // The step index in the message is that of the crying step, one less than the place.
        throw new InvalidDataException($"Kraid's head cries at step {place - 1} with no pose before it.");
    }

    /// <summary>
    /// One step of the head: either held in a pose, or crying.
    /// </summary>
    [StateGraph]
    internal abstract partial record HeadStep<TPose>
        where TPose : struct
    {
        /// <summary>
        /// The private constructor keeps the nested records as the only kinds of step, so a step
        /// that is not Posed is always Crying.
        /// </summary>
        private HeadStep()
        {
        }

        /// <summary>The crying step.</summary>
        internal static HeadStep<TPose> Cry { get; } = new Crying();

        /// <summary>A step held in <paramref name="Pose"/>.</summary>
        [StateGraph]
        internal sealed partial record Posed(TPose Pose) : HeadStep<TPose>;

        /// <summary>A step in which the head cries.</summary>
        [StateGraph]
        private sealed partial record Crying : HeadStep<TPose>;
    }

    /// <summary>
    /// The outer and inner mouth shapes at a step.
    /// </summary>
    [StateGraph]
    internal readonly partial record struct MouthShapes<TPose>(MouthShape<TPose> Outer, MouthShape<TPose> Inner)
        where TPose : struct;

    /// <summary>
    /// A mouth shape: a pose in one of its shapes, or none.
    /// </summary>
    [StateGraph]
    internal abstract partial record MouthShape<TPose>
        where TPose : struct
    {
        /// <summary>
        /// The private constructor keeps OfPose and NoPoseFound as the only kinds of shape.
        /// </summary>
        private MouthShape()
        {
        }

        /// <summary>No pose found.</summary>
        internal static MouthShape<TPose> NoPose { get; } = new NoPoseFound();

        internal static MouthShape<TPose> OuterOf(TPose pose) => new OfPose(pose, PoseShape.Outer);

        internal static MouthShape<TPose> InnerOf(TPose pose) => new OfPose(pose, PoseShape.Inner);

        /// <summary><paramref name="Pose"/> in <paramref name="Shape"/>.</summary>
        [StateGraph]
        internal sealed partial record OfPose(TPose Pose, PoseShape Shape) : MouthShape<TPose>;

        /// <summary>No pose to take a shape from.</summary>
        [StateGraph]
        private sealed partial record NoPoseFound : MouthShape<TPose>;
    }

    /// <summary>
    /// The shapes a pose can be taken in.
    /// </summary>
    internal enum PoseShape
    {
        Outer = 0,
        Inner = 1,
    }
}
