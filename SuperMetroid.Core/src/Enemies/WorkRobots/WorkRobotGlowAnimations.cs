#nullable enable

namespace SuperMetroid.Core.Enemies.WorkRobots;

using SuperMetroid.Core.Animation;

/// <summary>The glow animation of a work robot: every segment of its animation, its cycle, and the places a pod can glow.</summary>
/// <remarks>
/// The glow holds at either end of the robot's run and passes briefly through the places between them.
/// A restart shows the place near the first end for a single update before the cycle begins again.
/// </remarks>
internal static partial class WorkRobotGlowAnimations
{
    /// <summary>The whole of the work robot's light: each segment's beats.</summary>
    internal static AnimationSegments<WorkRobotGlowSegment, WorkRobotGlowPlace, NoAnimationCue> Segments { get; } =
        new(new Dictionary<WorkRobotGlowSegment, AnimationBeat<WorkRobotGlowPlace, NoAnimationCue>[]>
        {
            // The robot runs down and back, pausing at either end and passing briefly between them.
            [WorkRobotGlowSegment.Glowing] =
            [
                Show(WorkRobotGlowPlace.AtFirstEnd, WorkRobotGlowDefinitions.EndHold),
                Show(WorkRobotGlowPlace.NearFirstEnd, WorkRobotGlowDefinitions.PassingHold),
                Show(WorkRobotGlowPlace.NearFarEnd, WorkRobotGlowDefinitions.PassingHold),
                Show(WorkRobotGlowPlace.AtFarEnd, WorkRobotGlowDefinitions.EndHold),
                Show(WorkRobotGlowPlace.NearFarEnd, WorkRobotGlowDefinitions.PassingHold),
                Show(WorkRobotGlowPlace.NearFirstEnd, WorkRobotGlowDefinitions.PassingHold),
            ],

            // Restarted, the pod shows the place near the first end for one beat ahead of the cycle.
            [WorkRobotGlowSegment.Restarting] = [Show(WorkRobotGlowPlace.NearFirstEnd, WorkRobotGlowDefinitions.RestartHold)],
        });

    /// <summary>The places the glow cycle shows, in order.</summary>
    internal static IReadOnlyList<WorkRobotGlowPlace> Cycle { get; } = Segments.FramesShownBy(WorkRobotGlowSegment.Glowing);

    /// <summary>Every place at which a pod can glow - every place of the cycle, once.</summary>
    internal static IReadOnlyList<WorkRobotGlowPlace> Places { get; } = [.. Cycle.Distinct()];

    /// <summary>The pod restarted, then running its cycle.</summary>
    internal static Animation<WorkRobotGlowSegment> Restarted { get; } =
        Animation<WorkRobotGlowSegment>.LeadingInto([Segments.Whole(WorkRobotGlowSegment.Restarting)], [Segments.Whole(WorkRobotGlowSegment.Glowing)]);

    /// <summary>
    /// Wraps a place and its hold in a cue-less Frame beat, so each row of Segments reads as a
    /// place and its length in updates. With the holds in WorkRobotGlowDefinitions, one Glowing
    /// cycle lasts 64 + 16 + 16 + 64 + 16 + 16 = 192 updates, and the Restarting beat adds 1 update
    /// ahead of it.
    /// </summary>
    private static AnimationBeat<WorkRobotGlowPlace, NoAnimationCue> Show(WorkRobotGlowPlace place, int updates) =>
        new AnimationBeat<WorkRobotGlowPlace, NoAnimationCue>.Frame(place, updates);
}
