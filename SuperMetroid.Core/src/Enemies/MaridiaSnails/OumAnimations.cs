/*
 * Builds the Oum enemy's animation table once, in the static constructor. Four frame arrays per
 * facing feed Roll and Attacking, which turn them into timed beats with cue events, and each
 * segment's beats go into a dictionary that becomes Segments. StartingAt then wraps each segment
 * as a whole animation, and StartingWith looks one up. The order matters: the frame arrays must be
 * set before the builders run, and Segments before StartingAt, because each step reads the one
 * before it.
 */
using System.Collections.Generic;
using System.Linq;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;
namespace SuperMetroid.Core.Enemies.MaridiaSnails;

internal static partial class OumAnimations
{
    /// <summary>
    /// Eight rotation frames per facing, vent-open first and then 45 through 315; Roll depends on
    /// this length and order.
    /// </summary>
    static readonly EnemyFrameId[] LeftTurns;
    static readonly EnemyFrameId[] RightTurns;
    /// <summary>
    /// Seven jet frames per facing: closed, opening, then the jet from flaring to longest.
    /// Attacking reads them by index 0 to 6.
    /// </summary>
    static readonly EnemyFrameId[] LeftJet;
    static readonly EnemyFrameId[] RightJet;

    static OumAnimations()
    {
        LeftTurns =
        [
            EnemyFrameId.OumFacingLeftVentOpen,
            EnemyFrameId.OumFacingLeftTurned45,
            EnemyFrameId.OumFacingLeftTurned90,
            EnemyFrameId.OumFacingLeftTurned135,
            EnemyFrameId.OumFacingLeftTurned180,
            EnemyFrameId.OumFacingLeftTurned225,
            EnemyFrameId.OumFacingLeftTurned270,
            EnemyFrameId.OumFacingLeftTurned315,
        ];

        RightTurns =
        [
            EnemyFrameId.OumFacingRightVentOpen,
            EnemyFrameId.OumFacingRightTurned45,
            EnemyFrameId.OumFacingRightTurned90,
            EnemyFrameId.OumFacingRightTurned135,
            EnemyFrameId.OumFacingRightTurned180,
            EnemyFrameId.OumFacingRightTurned225,
            EnemyFrameId.OumFacingRightTurned270,
            EnemyFrameId.OumFacingRightTurned315,
        ];

        LeftJet =
        [
            EnemyFrameId.OumFacingLeftTurned0,
            EnemyFrameId.OumFacingLeftVentOpening,
            EnemyFrameId.OumFacingLeftJetFlaring,
            EnemyFrameId.OumFacingLeftJetShort,
            EnemyFrameId.OumFacingLeftJetMedium,
            EnemyFrameId.OumFacingLeftJetLong,
            EnemyFrameId.OumFacingLeftJetLongest,
        ];

        RightJet =
        [
            EnemyFrameId.OumFacingRightTurned0,
            EnemyFrameId.OumFacingRightVentOpening,
            EnemyFrameId.OumFacingRightJetFlaring,
            EnemyFrameId.OumFacingRightJetShort,
            EnemyFrameId.OumFacingRightJetMedium,
            EnemyFrameId.OumFacingRightJetLong,
            EnemyFrameId.OumFacingRightJetLongest,
        ];

        // Dictionary.Add throws on a duplicate key, so each segment can be added only once.
        Dictionary<
            OumSegment,
            AnimationBeat<EnemyFrameId, OumCue>[]
        > segments = [];

        // Hold makes a single held frame with no duration, so idle shows one pose.
        segments.Add(
            OumSegment.FacingLeftIdle,
            [Hold(EnemyFrameId.OumFacingLeftTurned0)]
        );
        // The left side passes the splash cue in before the vent-open frame and the right side
        // after it, so the two sides fire the splash at different points in the attack.
        segments.Add(
            OumSegment.FacingLeftAttacking,
            [
                .. Attacking(LeftTurns, LeftJet, [Splash], []),
            ]
        );
        segments.Add(
            OumSegment.FacingLeftRollingForwards,
            [.. Roll(LeftTurns, 0)]
        );

        // Reversed, the turns run 315 down to 45 and then vent-open. With windowAfter 6, frames 0
        // to 6 play, the rotation window wraps index 7 (vent-open), and the tail after it is
        // empty.
        segments.Add(
            OumSegment.FacingLeftRollingBackwards,
            [
                .. Roll(
                    [.. LeftTurns.Reverse()],
                    LeftTurns.Length - 2 // Because it turns around after first rotating which will be the 2nd to last frame of the reversed array.
                ),
            ]
        );

        segments.Add(
            OumSegment.FacingRightIdle,
            [Hold(EnemyFrameId.OumFacingRightTurned0)]
        );
        segments.Add(
            OumSegment.FacingRightAttacking,
            [
                ..Attacking(
                    RightTurns,
                    RightJet,
                    [],
                    [Splash]
                ),
            ]
        );
        segments.Add(
            OumSegment.FacingRightRollingForwards,
            [.. Roll(RightTurns, 0)]
        );

        segments.Add(
            OumSegment.FacingRightRollingBackwards,
            [
                .. Roll(
                    [.. RightTurns.Reverse()],
                    RightTurns.Length - 2 // Because it turns around after first rotating which will be the 2nd to last frame of the reversed array.
                ),
            ]
        );

        // Built from the finished dictionary here, before StartingAt, whose entries call
        // Segments.Whole.
        Segments = new AnimationSegments<
            OumSegment,
            EnemyFrameId,
            OumCue
        >(segments);
        
        // Each entry holds one whole segment. Idle and attack end with AnimationEnd.Holds, while
        // rolls are built with Animation.Looping.
        StartingAt = new Dictionary<
            OumSegment,
            Animation<OumSegment>
        >
        {
            [OumSegment.FacingLeftIdle] = new(
                [
                    Segments.Whole(OumSegment.FacingLeftIdle),
                ],
                AnimationEnd.Holds
            ),
            [OumSegment.FacingLeftAttacking] = new(
                [
                    Segments.Whole(OumSegment.FacingLeftAttacking),
                ],
                AnimationEnd.Holds
            ),
            [OumSegment.FacingLeftRollingForwards] = Animation<OumSegment>.Looping(
                [Segments.Whole(OumSegment.FacingLeftRollingForwards)]
            ),
            [OumSegment.FacingLeftRollingBackwards] = Animation<OumSegment>.Looping(
                [Segments.Whole(OumSegment.FacingLeftRollingBackwards)]
            ),
            [OumSegment.FacingRightIdle] = new(
                [
                    Segments.Whole(OumSegment.FacingRightIdle),
                ],
                AnimationEnd.Holds
            ),
            [OumSegment.FacingRightAttacking] = new(
                [
                    Segments.Whole(OumSegment.FacingRightAttacking),
                ],
                AnimationEnd.Holds
            ),
            [OumSegment.FacingRightRollingForwards] = Animation<OumSegment>.Looping(
                [Segments.Whole(OumSegment.FacingRightRollingForwards)]
            ),
            [OumSegment.FacingRightRollingBackwards] = Animation<OumSegment>.Looping(
                [Segments.Whole(OumSegment.FacingRightRollingBackwards)]
            ),
        };
    }

    internal static AnimationSegments<
        OumSegment,
        EnemyFrameId,
        OumCue
    > Segments { get; }
    internal static Dictionary<
        OumSegment,
        Animation<OumSegment>
    > StartingAt { get; }
    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for a segment with no entry; each of the
    /// eight segments added above has one.
    /// </summary>
    internal static Animation<OumSegment> StartingWith(OumSegment segment) =>
        StartingAt[segment];

    /// <summary>
    /// Shows each turn frame for 7, with AllowAttackRotation and DisallowAttackRotation cues around
    /// the frame at windowAfter + 1. For example, forward with windowAfter 0 plays vent-open,
    /// allow, 45, disallow, then 90 to 315, so eight frames give 56 per loop. windowAfter must be
    /// at most turns.Length - 2, or the index throws.
    /// </summary>
    static AnimationBeat<EnemyFrameId, OumCue>[] Roll(
        EnemyFrameId[] turns, // Must have 8 frames in the order: Vent Open, 45-315 turn rotations.
        int windowAfter // `windowAfter` and its next 2 element allow for the option to reverse direction mid animation.
    ) =>
        [
            .. turns[..(windowAfter + 1)].Select(pose =>
                Show(pose, 7)
            ),
            Cue(new(OumCueKind.AllowAttackRotation)),
            Show(turns[windowAfter + 1], 7),
            Cue(new(OumCueKind.DisallowAttackRotation)),
            .. turns[(windowAfter + 2)..].Select(pose => Show(pose, 7)),
        ];

    /// <summary>
    /// Shows closed 16, opening 16 and vent-open 16. The jet then grows (flaring 2, short 3, medium
    /// 4, long 2, longest 3) and shrinks (long 1, medium 3, short 2, flaring 1), followed by
    /// vent-open 18 and the FinishAttack cue, 87 in total. Each splash array is spliced in as zero
    /// or more event beats.
    /// </summary>
    static AnimationBeat<EnemyFrameId, OumCue>[] Attacking(
        EnemyFrameId[] turns,
        EnemyFrameId[] jet,
        AnimationBeat<EnemyFrameId, OumCue>[] splashBeforeVentOpens,
        AnimationBeat<EnemyFrameId, OumCue>[] splashAsVentOpens
    ) =>
        [
            Show(jet[0], 16),
            Show(jet[1], 16),
            .. splashBeforeVentOpens,
            Show(turns[0], 16),
            .. splashAsVentOpens,
            Show(jet[2], 2),
            Show(jet[3], 3),
            Show(jet[4], 4),
            Show(jet[5], 2),
            Show(jet[6], 3),
            Show(jet[5], 1),
            Show(jet[4], 3),
            Show(jet[3], 2),
            Show(jet[2], 1),
            Show(turns[0], 18),
            Cue(new(OumCueKind.FinishAttack)),
        ];

    /// <summary>
    /// Expression-bodied property, so each read builds a new Event beat carrying PlaySplash.
    /// </summary>
    static AnimationBeat<EnemyFrameId, OumCue> Splash =>
        Cue(new(OumCueKind.PlaySplash));

    /// <summary>
    /// Frame beats carry a duration; Hold and Cue below build the held-frame and event variants.
    /// </summary>
    static AnimationBeat<EnemyFrameId, OumCue> Show(
        EnemyFrameId frame,
        int duration
    ) => new AnimationBeat<EnemyFrameId, OumCue>.Frame(frame, duration);

    static AnimationBeat<EnemyFrameId, OumCue> Hold(
        EnemyFrameId frame
    ) => new AnimationBeat<EnemyFrameId, OumCue>.HeldFrame(frame);

    static AnimationBeat<EnemyFrameId, OumCue> Cue(OumCue cue) =>
        new AnimationBeat<EnemyFrameId, OumCue>.Event(cue);
}
