/*
 * Drives an ending star actor through a small state machine. It waits for a flyaway phase, then
 * slides horizontally with a velocity that shrinks every frame, and it is deleted in any
 * completion-text phase. Motion and velocity carry the state from one frame to the next.
 */
using SuperMetroid.Core.Frontend.Intro;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial class EndingFlyawayStarsMotion : EndingActorMotion
{
    public EndingFlyawayStarsMotion(EndingStarsMotion motion) => Motion = motion;

    internal static EndingFlyawayStarsMotion WaitingFromSpawn()
        => new(EndingStarsMotion.WaitingForFlyaway);

    /// <summary>
    /// Step leaves NotYetWaiting unchanged, so only the completion-text check acts on a star in
    /// this state.
    /// </summary>
    internal static EndingFlyawayStarsMotion WaitingWhenCued()
        => new(EndingStarsMotion.NotYetWaiting);

    [StateGraph]
    internal EndingStarsMotion Motion { get; private set; }

    [StateGraph]
    private SignedSixteenSixteen velocity;

    internal override void Step(ICinematicActor<EndingSceneCue> actor, IEndingActorScene scene)
    {
        Ensure.NotNull(actor);
        Ensure.NotNull(scene);

        // Flyaway: once a flyaway phase begins the stars start moving with
        // their initial velocity and decelerate every frame; they are
        // removed when the completion text shows.
        if (Motion == EndingStarsMotion.WaitingForFlyaway)
        {
            if (EndingCreditsPhaseGroups.StartingFlyaway.Contains(scene.Phase))
            {
                Motion = EndingStarsMotion.Moving;
                velocity = EndingMotionDefinitions.StarsFlyawayInitialVelocity;
            }
        }
        else if (Motion == EndingStarsMotion.Moving)
        {
            // The velocity is reduced before the move, so the first moving frame already uses the
            // initial velocity minus one deceleration. Nothing here stops it at zero.
            velocity -= EndingMotionDefinitions.StarsFlyawayDeceleration;
            actor.Position = actor.Position.WithX(actor.Position.X + velocity);
        }

        if (EndingCreditsPhaseGroups.CompletionText.Contains(scene.Phase))
        {
            actor.Delete();
        }
    }
}
