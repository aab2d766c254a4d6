using SuperMetroid.Core.Animation;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>One glow/lighting stage of the elevator platform.</summary>
internal readonly partial record struct ElevatorPlatformFrame(RoomObjectDraw Draw, int Updates) {}

/// <summary>
/// Elevator platform. RTL: <c>NormalElevatorPlatformFunction</c> — the platform glow cycles
/// through its frames and restarts the cycle whenever it ends.
/// </summary>
internal sealed partial class ElevatorPlatformObject : SilentSequencedRoomObject<RoomObjectFrameRun, ElevatorPlatformFrame>
{
    public ElevatorPlatformObject() : base(CycleSegments) { }

    /// <summary>
    /// Must stay declared above Cycling: static initializers run in textual order, so Cycling would
    /// otherwise read a null CycleSegments.
    /// </summary>
    private static readonly AnimationSegments<RoomObjectFrameRun, ElevatorPlatformFrame, NoAnimationCue> CycleSegments =
        RoomObjectFrameRuns.Of(ElevatorPlatformObjectDefinitions.Cycle, frame => frame.Updates);

    private static readonly Animation<RoomObjectFrameRun> Cycling =
        Animation<RoomObjectFrameRun>.Looping([CycleSegments.Whole(RoomObjectFrameRun.Frames)]);

    private protected override void Show(ElevatorPlatformFrame frame, RoomObjectPlace place, RoomObjectStepContext context) =>
        context.Draw(place, frame.Draw);

    /// <summary>
    /// Replaying the looping animation whenever a sequence ends keeps the glow cycling for as long
    /// as the object exists.
    /// </summary>
    private protected override void SequenceEnded(RoomObjectPlace place, RoomObjectStepContext context) =>
        Play(Cycling, place, context);
}
