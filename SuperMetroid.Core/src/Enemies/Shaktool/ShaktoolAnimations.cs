/*
 * Defines Shaktool animation data as two static tables. Segments maps each segment to a list of
 * beats. StartingAt maps a starting segment to an animation built from whole segments, and says
 * whether that animation loops or holds at its end. StartingWith reads the second table, and
 * __StateRegister publishes both tables to a state graph registry as catalog members.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Enemies.Artwork;

namespace SuperMetroid.Core.Enemies.Shaktool;
internal static partial class ShaktoolAnimations
{
    /// <summary>
    /// Holds what StateGraphCatalogInitializations.Mark returned for this class. It is assigned
    /// only in the static constructor, after both tables are built.
    /// </summary>
    private static readonly bool __StateCatalogInitialized;

    /// <summary>
    /// These helpers keep table entries short. Show is a frame with a duration, Hold is a frame
    /// with no duration, Cue is an event, and Wait is a pause counted in updates.
    /// </summary>
    private static AnimationBeat<EnemyFrameId, ShaktoolCue> Show(EnemyFrameId frame, int duration) => new AnimationBeat<EnemyFrameId, ShaktoolCue>.Frame(frame, duration);
    private static AnimationBeat<EnemyFrameId, ShaktoolCue> Hold(EnemyFrameId frame) => new AnimationBeat<EnemyFrameId, ShaktoolCue>.HeldFrame(frame);
    private static AnimationBeat<EnemyFrameId, ShaktoolCue> Cue(ShaktoolCue cue) => new AnimationBeat<EnemyFrameId, ShaktoolCue>.Event(cue);
    private static AnimationBeat<EnemyFrameId, ShaktoolCue> Wait(int updates) => new AnimationBeat<EnemyFrameId, ShaktoolCue>.Pause(updates);

    /// <summary>
    /// Static initializers run in textual order, so Segments must stay above StartingAt, which
    /// calls Segments.Whole. Three frames of 10 give the primary saw piece a 30-long turn, and
    /// three frames of 3 give the final piece a 9-long turn. The front arm bob waits 4 + 12 + 4 =
    /// 20 updates, the same as the back arm bob's single wait.
    /// </summary>
    internal static AnimationSegments<ShaktoolSegment, EnemyFrameId, ShaktoolCue> Segments { get; } = new(new Dictionary<ShaktoolSegment, AnimationBeat<EnemyFrameId, ShaktoolCue>[]>
    {
        [ShaktoolSegment.SawHandHeadBobPrimaryPiece] = [Wait(20)],
        [ShaktoolSegment.SawHandHeadBobFinalPiece] = [Wait(20), Cue(new(ShaktoolCueKind.ResumeMotion))],
        [ShaktoolSegment.SawHandPrimaryPiece] =
        [
            Show(EnemyFrameId.ShaktoolSawHandPrimaryPieceTurned0, 10),
            Show(EnemyFrameId.ShaktoolSawHandPrimaryPieceTurned30, 10),
            Show(EnemyFrameId.ShaktoolSawHandPrimaryPieceTurned60, 10),
        ],
        [ShaktoolSegment.SawHandFinalPiece] =
        [
            Show(EnemyFrameId.ShaktoolSawHandFinalPieceTurned0, 3),
            Show(EnemyFrameId.ShaktoolSawHandFinalPieceTurned30, 3),
            Show(EnemyFrameId.ShaktoolSawHandFinalPieceTurned60, 3),
        ],
        [ShaktoolSegment.ArmPieceHeadBobBack] = [Cue(new(ShaktoolCueKind.Lower)), Wait(20), Cue(new(ShaktoolCueKind.Raise))],
        [ShaktoolSegment.ArmPieceHeadBobFront] = [Wait(4), Cue(new(ShaktoolCueKind.Lower)), Wait(12), Cue(new(ShaktoolCueKind.Raise)), Wait(4)],
        [ShaktoolSegment.ArmPieceNormal] = [Hold(EnemyFrameId.ShaktoolArm)],
        [ShaktoolSegment.HeadHeadBob] = [Wait(8), Cue(new(ShaktoolCueKind.Lower)), Wait(4), Cue(new(ShaktoolCueKind.Raise)), Wait(9)],
        [ShaktoolSegment.HeadAimingLeft] = [Hold(EnemyFrameId.ShaktoolHeadLeft)],
        [ShaktoolSegment.HeadAimingDown] = [Hold(EnemyFrameId.ShaktoolHeadDown)],
    });

    /// <summary>
    /// The two head bob saw entries pass their pause segment as the lead list and their turning
    /// segment as the second list. The arm and head entries play their segments in order and end
    /// with AnimationEnd.Holds, so a bob finishes on the normal arm or the left-aiming head.
    /// </summary>
    internal static Dictionary<ShaktoolSegment, Animation<ShaktoolSegment>> StartingAt { get; } = new()
    {
        [ShaktoolSegment.SawHandHeadBobPrimaryPiece] = Animation<ShaktoolSegment>.LeadingInto([Segments.Whole(ShaktoolSegment.SawHandHeadBobPrimaryPiece)], [Segments.Whole(ShaktoolSegment.SawHandPrimaryPiece)]),
        [ShaktoolSegment.SawHandHeadBobFinalPiece] = Animation<ShaktoolSegment>.LeadingInto([Segments.Whole(ShaktoolSegment.SawHandHeadBobFinalPiece)], [Segments.Whole(ShaktoolSegment.SawHandFinalPiece)]),
        [ShaktoolSegment.SawHandPrimaryPiece] = Animation<ShaktoolSegment>.Looping([Segments.Whole(ShaktoolSegment.SawHandPrimaryPiece)]),
        [ShaktoolSegment.ArmPieceHeadBobBack] = new([Segments.Whole(ShaktoolSegment.ArmPieceHeadBobBack), Segments.Whole(ShaktoolSegment.ArmPieceNormal)], AnimationEnd.Holds),
        [ShaktoolSegment.ArmPieceHeadBobFront] = new([Segments.Whole(ShaktoolSegment.ArmPieceHeadBobFront), Segments.Whole(ShaktoolSegment.ArmPieceNormal)], AnimationEnd.Holds),
        [ShaktoolSegment.ArmPieceNormal] = new([Segments.Whole(ShaktoolSegment.ArmPieceNormal)], AnimationEnd.Holds),
        [ShaktoolSegment.HeadHeadBob] = new([Segments.Whole(ShaktoolSegment.HeadHeadBob), Segments.Whole(ShaktoolSegment.HeadAimingLeft)], AnimationEnd.Holds),
        [ShaktoolSegment.HeadAimingLeft] = new([Segments.Whole(ShaktoolSegment.HeadAimingLeft)], AnimationEnd.Holds),
        [ShaktoolSegment.HeadAimingDown] = new([Segments.Whole(ShaktoolSegment.HeadAimingDown)], AnimationEnd.Holds),
    };

    static ShaktoolAnimations()
    {
        __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(ShaktoolAnimations));
    }

    /// <summary>
    /// This uses the dictionary indexer, so a segment with no StartingAt key, such as
    /// SawHandFinalPiece, throws KeyNotFoundException.
    /// </summary>
    internal static Animation<ShaktoolSegment> StartingWith(ShaktoolSegment segment) => StartingAt[segment];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // When Begin returns false, nothing else is registered for this class.
        if (!__registry.Begin(typeof(ShaktoolAnimations))) return;
        __registry.Name(typeof(ShaktoolAnimations), new("SuperMetroid.Core.Enemies.Shaktool.ShaktoolAnimations"));
        __registry.Enum<ShaktoolSegment>(new("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment"), false);
        __registry.Enum<EnemyFrameId>(new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        AnimationSegments<ShaktoolSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, ShaktoolCue>.__StateRegister(__registry);
        Animation<ShaktoolSegment>.__StateRegister(__registry);
        __registry.Dictionary<ShaktoolSegment, Animation<ShaktoolSegment>>();
        __registry.Enum<ShaktoolSegment>(new("SuperMetroid.Core.Enemies.Shaktool.ShaktoolSegment"), false);
        __registry.Enum<EnemyFrameId>(new("SuperMetroid.Core.Enemies.Artwork.EnemyFrameId"), false);
        AnimationSegments<ShaktoolSegment, global::SuperMetroid.Core.Enemies.Artwork.EnemyFrameId, ShaktoolCue>.__StateRegister(__registry);
        Animation<ShaktoolSegment>.__StateRegister(__registry);
        __registry.Dictionary<ShaktoolSegment, Animation<ShaktoolSegment>>();
        // The catalog members read the tables through lambdas, so the registry gets the property
        // values at the time it invokes them.
        __registry.Catalog(typeof(ShaktoolAnimations), new("SuperMetroid.Core.Enemies.Shaktool.ShaktoolAnimations"), new global::SuperMetroid.Core.StateGraphCatalogMember("Segments", () => Segments), new global::SuperMetroid.Core.StateGraphCatalogMember("StartingAt", () => StartingAt));
    }
}
