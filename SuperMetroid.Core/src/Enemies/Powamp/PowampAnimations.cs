/*
 * Builds the powamp's authored animation tables once, in the static constructor, and exposes them
 * as read-only static properties. Body segments are fixed-length frame cycles that the body
 * animations loop. Balloon segments work in balloon poses rather than pictures, and BalloonFrames
 * turns each pose into a picture. Each balloon animation chains whole segments and ends with
 * AnimationEnd.Holds on a held pose. __StateRegister describes these types and the five catalog
 * members to a state-graph registry.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Powamp;

/// <summary>
/// The authored animation data shared by every powamp, as named <see cref="Animation{P}"/>s.
/// Each body cycle is looped; the balloon inflates once, holds full, then sinks and holds
/// deflated for the rest of its life (see <see cref="PowampBalloonState"/>).
/// </summary>
internal static partial class PowampAnimations
{
    /// <summary>
    /// Assigned from StateGraphCatalogInitializations.Mark as the static constructor's last step,
    /// so it is set only after every table has been built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing further is registered for this class.
        if (!__registry.Begin(typeof(PowampAnimations))) return;
        __registry.Name(typeof(PowampAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampAnimations"));
        // Registers the enum and generic table types the catalog members are built from: the
        // body's segment and frame types first, then the balloon's segment, pose and frame-table
        // types.
        __registry.Enum<PowampBodySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySegment"), false);
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        AnimationSegments<PowampBodySegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        __registry.Enum<PowampBalloonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment"), false);
        __registry.Enum<PowampBalloonPose>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose"), false);
        AnimationSegments<PowampBalloonSegment, PowampBalloonPose, NoAnimationCue>.__StateRegister(__registry);
        IdentityTable<PowampBalloonPose, EnemyFrameId>.__StateRegister(__registry);
        Animation<PowampBodySegment>.__StateRegister(__registry);
        IdentityTable<PowampBodySegment, Animation<PowampBodySegment>>.__StateRegister(__registry);
        Animation<PowampBalloonSegment>.__StateRegister(__registry);
        IdentityTable<PowampBalloonSegment, Animation<PowampBalloonSegment>>.__StateRegister(__registry);
        // A second pass over the same types, grouped by catalog member: BalloonFrames, then
        // BalloonSegments with BalloonStartingAt, then BodySegments with BodyStartingAt.
        __registry.Enum<PowampBalloonPose>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonPose"), false);
        __registry.Enum<EnemyFrameId>(new StateGraphName("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        IdentityTable<PowampBalloonPose, EnemyFrameId>.__StateRegister(__registry);
        __registry.Enum<PowampBalloonSegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBalloonSegment"), false);
        __registry.Enum<NoAnimationCue>(new StateGraphName("SuperMetroid.Core.Animation.NoAnimationCue"), false);
        AnimationSegments<PowampBalloonSegment, PowampBalloonPose, NoAnimationCue>.__StateRegister(__registry);
        Animation<PowampBalloonSegment>.__StateRegister(__registry);
        IdentityTable<PowampBalloonSegment, Animation<PowampBalloonSegment>>.__StateRegister(__registry);
        __registry.Enum<PowampBodySegment>(new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampBodySegment"), false);
        AnimationSegments<PowampBodySegment, EnemyFrameId, NoAnimationCue>.__StateRegister(__registry);
        Animation<PowampBodySegment>.__StateRegister(__registry);
        IdentityTable<PowampBodySegment, Animation<PowampBodySegment>>.__StateRegister(__registry);
        // Each member is handed over as a lambda, so the registry reads the property when it
        // invokes it rather than when this line runs.
        __registry.Catalog(typeof(PowampAnimations), new StateGraphName("SuperMetroid.Core.Enemies.Powamp.PowampAnimations"), new StateGraphCatalogMember("BalloonFrames", () => BalloonFrames), new StateGraphCatalogMember("BalloonSegments", () => BalloonSegments), new StateGraphCatalogMember("BalloonStartingAt", () => BalloonStartingAt), new StateGraphCatalogMember("BodySegments", () => BodySegments), new StateGraphCatalogMember("BodyStartingAt", () => BodyStartingAt));
    }

    /// <summary>
    /// Order matters here. BodySegments and BalloonSegments must exist before the starting-at
    /// tables, because those call Whole on them.
    /// </summary>
    static PowampAnimations()
    {
        var body = new Dictionary<PowampBodySegment, AnimationBeat<EnemyFrameId, NoAnimationCue>[]>();
        // Both body cycles show the same three tail frames. BodyFast gives each frame 5, for a
        // cycle of 15; BodySlow gives each frame 9, for a cycle of 27.
        body[PowampBodySegment.BodyFast] = new[]
        {
            Show(EnemyFrameId.PowampBodyTailLeft, 5),
            Show(EnemyFrameId.PowampBodyTailDown, 5),
            Show(EnemyFrameId.PowampBodyTailRight, 5),
        };
        body[PowampBodySegment.BodySlow] = new[]
        {
            Show(EnemyFrameId.PowampBodyTailLeft, 9),
            Show(EnemyFrameId.PowampBodyTailDown, 9),
            Show(EnemyFrameId.PowampBodyTailRight, 9),
        };
        BodySegments = new AnimationSegments<PowampBodySegment, EnemyFrameId, NoAnimationCue>(body);

        var balloon = new Dictionary<PowampBalloonSegment, AnimationBeat<PowampBalloonPose, NoAnimationCue>[]>();
        // When chained, InflatingFromDeflated and InflatingFromHalfway play Deflated for 1 and
        // Halfway for 6, then hold Full. Only the Hold beats have no duration.
        balloon[PowampBalloonSegment.InflatingFromDeflated] = new[] { Show(PowampBalloonPose.Deflated, 1) };
        balloon[PowampBalloonSegment.InflatingFromHalfway] = new[] { Show(PowampBalloonPose.Halfway, 6), Hold(PowampBalloonPose.Full) };
        // Mirrors inflation: Full for 1, Halfway for 6, then the Deflated segment holds the small
        // pose.
        balloon[PowampBalloonSegment.StartSinking] = new[] { Show(PowampBalloonPose.Full, 1), Show(PowampBalloonPose.Halfway, 6) };
        balloon[PowampBalloonSegment.Deflated] = new[] { Hold(PowampBalloonPose.Deflated) };
        BalloonSegments = new AnimationSegments<PowampBalloonSegment, PowampBalloonPose, NoAnimationCue>(balloon);

        // Balloon beats carry poses, not pictures. This table gives the EnemyFrameId drawn for
        // each of the three poses.
        BalloonFrames = new IdentityTable<PowampBalloonPose, EnemyFrameId>(new Dictionary<PowampBalloonPose, EnemyFrameId>
        {
            [PowampBalloonPose.Deflated] = EnemyFrameId.PowampBalloonSmall,
            [PowampBalloonPose.Halfway] = EnemyFrameId.PowampBalloonHalfInflated,
            [PowampBalloonPose.Full] = EnemyFrameId.PowampBalloonInflated,
        });

        // Each body animation loops a single whole segment, so the start key alone chooses between
        // the 15-long and 27-long cycles.
        BodyStartingAt = new IdentityTable<PowampBodySegment, Animation<PowampBodySegment>>(new Dictionary<PowampBodySegment, Animation<PowampBodySegment>>
        {
            [PowampBodySegment.BodyFast] = Animation<PowampBodySegment>.Looping([BodySegments.Whole(PowampBodySegment.BodyFast)]),
            [PowampBodySegment.BodySlow] = Animation<PowampBodySegment>.Looping([BodySegments.Whole(PowampBodySegment.BodySlow)]),
        });

        var balloonStart = new Dictionary<PowampBalloonSegment, Animation<PowampBalloonSegment>>();
        // Starting deflated plays both inflation segments in order: Deflated 1, Halfway 6, then
        // Full held. Starting at InflatingFromHalfway skips the first beat.
        balloonStart[PowampBalloonSegment.InflatingFromDeflated] = new Animation<PowampBalloonSegment>(
            new[] { BalloonSegments.Whole(PowampBalloonSegment.InflatingFromDeflated), BalloonSegments.Whole(PowampBalloonSegment.InflatingFromHalfway) },
            AnimationEnd.Holds);
        balloonStart[PowampBalloonSegment.InflatingFromHalfway] = new Animation<PowampBalloonSegment>(
            new[] { BalloonSegments.Whole(PowampBalloonSegment.InflatingFromHalfway) }, AnimationEnd.Holds);
        // Starting to sink chains into the Deflated segment, so the animation settles on the held
        // Deflated pose. Starting at Deflated goes straight to that hold.
        balloonStart[PowampBalloonSegment.StartSinking] = new Animation<PowampBalloonSegment>(
            new[] { BalloonSegments.Whole(PowampBalloonSegment.StartSinking), BalloonSegments.Whole(PowampBalloonSegment.Deflated) },
            AnimationEnd.Holds);
        balloonStart[PowampBalloonSegment.Deflated] = new Animation<PowampBalloonSegment>(
            new[] { BalloonSegments.Whole(PowampBalloonSegment.Deflated) }, AnimationEnd.Holds);
        BalloonStartingAt = new IdentityTable<PowampBalloonSegment, Animation<PowampBalloonSegment>>(balloonStart);
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PowampAnimations));
    }

    /// <summary>The body's segments, per pose.</summary>
    internal static AnimationSegments<PowampBodySegment, EnemyFrameId, NoAnimationCue> BodySegments { get; }

    /// <summary>The balloon's segments, per pose.</summary>
    internal static AnimationSegments<PowampBalloonSegment, PowampBalloonPose, NoAnimationCue> BalloonSegments { get; }

    /// <summary>Which picture the balloon shows in each pose.</summary>
    internal static IdentityTable<PowampBalloonPose, EnemyFrameId> BalloonFrames { get; }

    /// <summary>The body's cycle for each starting segment, looped for as long as it plays.</summary>
    internal static IdentityTable<PowampBodySegment, Animation<PowampBodySegment>> BodyStartingAt { get; }

    /// <summary>The balloon's cycle each starting segment plays out — always ending at a rest pose (holding is the standing-by position).</summary>
    internal static IdentityTable<PowampBalloonSegment, Animation<PowampBalloonSegment>> BalloonStartingAt { get; }

    /// <summary>
    /// A beat that shows a frame for a fixed duration. Hold below builds a HeldFrame with no
    /// duration, used as the resting beat at the end of a segment.
    /// </summary>
    private static AnimationBeat<TFrame, NoAnimationCue> Show<TFrame>(TFrame frame, int duration) where TFrame : struct =>
        new AnimationBeat<TFrame, NoAnimationCue>.Frame(frame, duration);

    private static AnimationBeat<TFrame, NoAnimationCue> Hold<TFrame>(TFrame frame) where TFrame : struct =>
        new AnimationBeat<TFrame, NoAnimationCue>.HeldFrame(frame);
}
