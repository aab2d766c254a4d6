using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Botwoon;

[GeneratedCode("StateGraph", "1.0.0")]
internal readonly partial record struct BotwoonHeadAnimationSegment : IEquatable<BotwoonHeadAnimationSegment>
{
    internal static BotwoonHeadAnimationSegment Hidden { get; } =
        new(BotwoonHeadAnimationSegmentKind.Hidden, null);

    private BotwoonHeadAnimationSegment(
        BotwoonHeadAnimationSegmentKind kind,
        CompassDirection? facing)
    {
        Kind = kind;
        Facing = facing;
    }

    internal BotwoonHeadAnimationSegmentKind Kind { get; }
    internal CompassDirection? Facing { get; }

    internal static BotwoonHeadAnimationSegment Moving(
        CompassDirection facing) => new(
            BotwoonHeadAnimationSegmentKind.Moving,
            facing);

    internal static BotwoonHeadAnimationSegment Spitting(
        CompassDirection facing) => new(
            BotwoonHeadAnimationSegmentKind.Spitting,
            facing);

    internal static BotwoonHeadAnimationSegment MovingToward(
        TrigonometryAngle direction) => Moving(direction.DirectionOfEighth());

    internal static BotwoonHeadAnimationSegment SpittingToward(
        TrigonometryAngle direction) => Spitting(direction.NearestDirection());
}
