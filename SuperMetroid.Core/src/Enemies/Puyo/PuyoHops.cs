/*
 * Holds the fixed parameters for the hops shared by Choot and Estecoon, and the random picks that
 * choose between them. Each hop type maps to one PuyoHopDefinition that gives its height,
 * horizontal pixels, curve steps, airborne movement and drop speed. The two RandomSampleField
 * values are shared: HopRollParity feeds both the small-hop follow-up and the big dropped bounce,
 * and HopRoll feeds the follow-up after larger hops. The three weighted picks return only
 * NormalSmall, NormalBig or NormalLong, which are the same types NormalHops lists.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Spatial;
using System.Collections.Generic;
namespace SuperMetroid.Core.Enemies.Puyo;
/// <summary>
/// Constant used by Choot and Estecoon's hop subroutine that runs after their take-off period.
/// </summary>
public readonly partial record struct PuyoHopDefinition(
    int JumpHeight,
    int XPixels,
    QuadraticSpeedCurvePlace LaunchSearchStep,
    QuadraticSpeedCurvePlace CurveStep,
    PuyoAirborneMovement Movement,
    SignedSixteenSixteen DropSpeed);

/// <summary>
/// General-purpose hop table shared by Choot and Estecoon.
/// </summary>
internal static partial class PuyoHopDefinitions
{
    /// <summary>
    /// One entry per hop type, and each differs from its neighbours in only a few fields.
    /// NormalLong matches NormalBig's 0x20 height but doubles XPixels to 2 and raises both curve
    /// steps by one mark and DropSpeed to 3 pixels. Giant keeps 1 pixel but uses 0x80 height with a
    /// 5/4-mark launch step. Dropping has zero height, zero x pixels, a zero curve step and the
    /// Start launch place, so only its 1-pixel drop speed is non-zero. DroppedSmall and DroppedBig
    /// share the Dropped movement and the 7/4 step and speed, and differ only in height, 0x10
    /// against 0x15.
    /// </summary>
    internal static readonly Dictionary<PuyoHopType, PuyoHopDefinition> Hops = new()
    {
        [PuyoHopType.NormalSmall] = new(
            JumpHeight: 0x10,
            XPixels: 1,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarks(1),
            CurveStep: QuadraticSpeedCurvePlace.FromMarks(2),
            Movement: PuyoAirborneMovement.NormalShortHop,
            DropSpeed: SignedSixteenSixteen.FromWholePixels(2)),

        [PuyoHopType.NormalBig] = new(
            JumpHeight: 0x20,
            XPixels: 1,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarks(1),
            CurveStep: QuadraticSpeedCurvePlace.FromMarks(2),
            Movement: PuyoAirborneMovement.NormalBigHop,
            DropSpeed: SignedSixteenSixteen.FromWholePixels(2)),

        [PuyoHopType.NormalLong] = new(
            JumpHeight: 0x20,
            XPixels: 2,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarks(2),
            CurveStep: QuadraticSpeedCurvePlace.FromMarks(3),
            Movement: PuyoAirborneMovement.NormalLongHop,
            DropSpeed: SignedSixteenSixteen.FromWholePixels(3)),

        [PuyoHopType.Giant] = new(
            JumpHeight: 0x80,
            XPixels: 1,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarkFraction(5, 4),
            CurveStep: QuadraticSpeedCurvePlace.FromMarks(2),
            Movement: PuyoAirborneMovement.GiantHop,
            DropSpeed: SignedSixteenSixteen.FromWholePixels(2)),

        [PuyoHopType.Dropping] = new(
            JumpHeight: 0,
            XPixels: 0,
            LaunchSearchStep: QuadraticSpeedCurvePlace.Start,
            CurveStep: QuadraticSpeedCurvePlace.FromMarks(0),
            Movement: PuyoAirborneMovement.Dropping,
            DropSpeed: SignedSixteenSixteen.FromWholePixels(1)),

        [PuyoHopType.DroppedSmall] = new(
            JumpHeight: 0x10,
            XPixels: 1,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarks(1),
            CurveStep: QuadraticSpeedCurvePlace.FromMarkFraction(7, 4),
            Movement: PuyoAirborneMovement.Dropped,
            DropSpeed: SignedSixteenSixteen.FromPixelFraction(7, 4)),

        [PuyoHopType.DroppedBig] = new(
            JumpHeight: 0x15,
            XPixels: 1,
            LaunchSearchStep: QuadraticSpeedCurvePlace.FromMarks(1),
            CurveStep: QuadraticSpeedCurvePlace.FromMarkFraction(7, 4),
            Movement: PuyoAirborneMovement.Dropped,
            DropSpeed: SignedSixteenSixteen.FromPixelFraction(7, 4)),
    };

    /// <summary>
    /// Shared random byte consumed by every Choot/Estecoon hop.
    /// </summary>
    internal static readonly RandomSampleField HopRoll =
        RandomSampleField.OneOf(8);

    /// <summary>
    /// Two-way random sample shared by the small-hop choice and the dropped bounce.
    /// </summary>
    private static readonly RandomSampleField HopRollParity =
        RandomSampleField.OneOf(2);

    /// <summary>
    /// Estecoon chooses after a small hop.
    /// </summary>
    internal static readonly WeightedRandomChoice<PuyoHopType> HopAfterSmallHop =
        new(
            HopRollParity,
            [
                new WeightedRandomOutcome<PuyoHopType>(
                    Values: 1,
                    Outcome: PuyoHopType.NormalSmall),

                new WeightedRandomOutcome<PuyoHopType>(
                    Values: 1,
                    Outcome: PuyoHopType.NormalBig)
            ]);

    /// <summary>
    /// Estecoon chooses after a big or giant hop.
    /// </summary>
    internal static readonly WeightedRandomChoice<PuyoHopType> HopAfterLargerHop =
        new(
            HopRoll,
            [
                new WeightedRandomOutcome<PuyoHopType>(
                    Values: 1,
                    Outcome: PuyoHopType.NormalSmall),

                new WeightedRandomOutcome<PuyoHopType>(
                    Values: 1,
                    Outcome: PuyoHopType.NormalBig),

                new WeightedRandomOutcome<PuyoHopType>(
                    Values: 6,
                    Outcome: PuyoHopType.NormalLong)
            ]);

    /// <summary>
    /// Choot and Estecoon’s get-up handlers use this instead of returning
    /// directly to walking like Sciser and Puromi.
    /// </summary>
    internal static readonly RandomChance BigDroppedBounce =
        RandomChance.Highest(
            values: 1,
            HopRollParity);

    /// <summary>
    /// Fixed at 64 marks, far past every step in the table, whose largest is 3 marks.
    /// </summary>
    internal static QuadraticSpeedCurvePlace FastestSpeedPlace { get; } =
        QuadraticSpeedCurvePlace.FromMarks(64);

    /// <summary>
    /// Holds the three Normal types, which are also the only outcomes of HopAfterSmallHop and
    /// HopAfterLargerHop. Giant and the dropping and dropped types are left out of this list.
    /// </summary>
    internal static readonly PuyoHopType[] NormalHops =
    [
        PuyoHopType.NormalSmall,
        PuyoHopType.NormalBig,
        PuyoHopType.NormalLong,
    ];
}
