/*
 * Runs the post-shot ending one update at a time. Each Step advances two paced fades and writes
 * how much of each is left into its colour group on the screen. It then either turns and narrows
 * the floor view or counts down the hold. Turning and narrowing go together each update until the
 * zoom drops below MinimumZoom, which clamps it and switches to holding. Step returns false while
 * rotating and then whatever the hold countdown reports, so the caller keeps stepping until that
 * is true.
 */
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Ending;

[StateGraph]
internal sealed partial class EndingPostShot : IStateGraphNode
{
    private Stage stage;

    internal bool RotationFinished => stage != Stage.Rotating;

    private readonly PacedFadeSteps shotFade =
        new(
            EndingPostShotDefinitions.FadeSteps,
            EndingPostShotDefinitions.FadeUpdatesPerStep,
            EndingPostShotDefinitions.ShotFadeFirstStepUpdate
        );

    /// <summary>
    /// Its third argument is the delay plus one update, so with the current values it is 17 against
    /// 1 for the shot fade, starting Samus's fade later.
    /// </summary>
    private readonly PacedFadeSteps samusFade =
        new(
            EndingPostShotDefinitions.FadeSteps,
            EndingPostShotDefinitions.FadeUpdatesPerStep,
            EndingPostShotDefinitions.SamusFadeDelay
                + EndingPostShotDefinitions.FadeUpdatesPerStep
        );
    private readonly UpdateCountdown hold = UpdateCountdown.Lasting(
        EndingPostShotDefinitions.HoldFrames
    );

    public FloorZoom Zoom { get; private set; } = EndingPostShotDefinitions.InitialZoom;

    public RotationAngle Angle { get; private set; } = RotationAngle.Zero;

    public bool Step(EndingScreen screen)
    {
        _ = Ensure.NotNull(screen);
        shotFade.Advance();
        samusFade.Advance();
        ApplyFade(screen.Colours, EndingFade.Shot, shotFade);
        ApplyFade(screen.Colours, EndingFade.ShootingSamus, samusFade);
        if (!RotationFinished)
        {
            Angle = Angle.TurnedBySteps(-EndingPostShotDefinitions.AngleStep);
            Zoom = Zoom.Narrowed(EndingPostShotDefinitions.ZoomStep);
            if (Zoom < EndingPostShotDefinitions.MinimumZoom)
            {
                Zoom = EndingPostShotDefinitions.MinimumZoom;
                stage = Stage.Holding;
            }
            return false;
        }
        return hold.Count();
    }

    private static void ApplyFade(EndingColours colours, EndingFade group, PacedFadeSteps fade)
    {
        colours.Fade(group, fade.Left);
    }

    private enum Stage
    {
        Rotating,
        Holding,
    }
}
