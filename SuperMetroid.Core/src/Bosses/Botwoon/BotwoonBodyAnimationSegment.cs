/*
 * Holds one segment's animation choice: a kind plus an optional compass facing. Values come only
 * from the factories: Hidden carries no facing, Link makes a Body record and TailCap makes a Tail
 * record. Toward picks among them from a kind and an angle toward the leader.
 */
namespace SuperMetroid.Core.Bosses.Botwoon;

using SuperMetroid.Core.Spatial;

internal readonly partial record struct BotwoonBodyAnimationSegment
{
    private BotwoonBodyAnimationSegment(BotwoonBodyAnimationSegmentKind kind, CompassDirection? facing)
    {
        Kind = kind;
        Facing = facing;
    }

    internal BotwoonBodyAnimationSegmentKind Kind { get; }

    internal CompassDirection? Facing { get; }

    /// <summary>
    /// Hidden is the only factory result whose Facing is null.
    /// </summary>
    internal static BotwoonBodyAnimationSegment Hidden { get; } = new(BotwoonBodyAnimationSegmentKind.Hidden, null);

    internal static BotwoonBodyAnimationSegment Link(CompassDirection facing) =>
        new(BotwoonBodyAnimationSegmentKind.Body, facing);

    /// <summary>
    /// Toward converts its angle with DirectionOfEighth before calling Link or TailCap. Any kind
    /// other than Tail or Body falls through to Hidden.
    /// </summary>
    internal static BotwoonBodyAnimationSegment TailCap(CompassDirection facing) =>
        new(BotwoonBodyAnimationSegmentKind.Tail, facing);

    /// <summary>
    /// Stored Head publication belongs to a later carry-bearing slice; the accepted
    /// leader-screen frame displays only the Tail/Body segment animation records.
    /// </summary>
    internal static BotwoonBodyAnimationSegment Toward(BotwoonBodyAnimationSegmentKind kind, TrigonometryAngle toLeader) =>
        kind switch
        {
            BotwoonBodyAnimationSegmentKind.Tail => TailCap(toLeader.DirectionOfEighth()),
            BotwoonBodyAnimationSegmentKind.Body => Link(toLeader.DirectionOfEighth()),
            _ => Hidden,
        };
}
