/*
 * Drives the Coven ghost through a repeating cycle keyed on state.Action: an invisible wait, then
 * watching Samus until she stands still or keeps a steady direction, then spawning near her,
 * brightening with a flicker, fading to its colours, bobbing with contact enabled, and finally
 * fading out and hiding before it waits again. RunWreckedShipGhostMainAi is the per-update entry,
 * and it dispatches through a lazily built table to one handler per action. Each handler advances
 * its own countdown or fade and sets the next action when that ends. InitializeWreckedShipGhost
 * must run first, so that the state starts hidden, dark and in the initial delay.
 */
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.WreckedShip;

internal sealed partial class WreckedShipGhostBehavior : IEnemySpecies, IEnemySpawnFactory<EnemySpawnSettings> {
    /// <summary>
    /// Built on first use by the dispatch property, then shared by every ghost.
    /// </summary>
    private static IdentityTable<WreckedShipGhostAction, Action<RoomEnemyPlace, WreckedShipGhostEnemyState, SamusState>>? mainByAction;

    public IReadOnlyList<EnemyDefinitionId> Definitions { get; } = [EnemyDefinitionId.Coven];

    public EnemyOccupant Create(RoomEnemyOccupant occupant, EnemySpawnSettings settings, RoomEnemyPlace place, EnemyCommonParticipation common)
        => EnemyOccupant.Running(new WreckedShipGhostEntity(occupant, place, common));

    /// <summary>
    /// Starts the ghost animating, hidden and ignoring Samus, in a 280-update initial delay, with
    /// the dark fade already applied to its shading.
    /// </summary>
    internal static WreckedShipGhostEnemyState InitializeWreckedShipGhost(RoomEnemyPlace place) {
        place.Processing = place.Processing.With(EnemyProcessing.Animates);
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        place.AnimationClock.Restart();
        var state = new WreckedShipGhostEnemyState(WreckedShipGhostAction.InitialInvisibleDelay) {
            Playback = new AnimationPlayback<WreckedShipGhostSegment>(WreckedShipGhostAnimations.StartingWith(WreckedShipGhostSegment.Floating), AnimationPlace.StartOfAnimation),
            InvisibleDelay = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.InitialDelay)
        };
        state.Fade = WreckedShipGhostFade.Dark;
        ShowFade(place, state);
        return state;
    }

    private static void ShowFade(RoomEnemyPlace place, WreckedShipGhostEnemyState state)
        => place.Shading = PictureShading.Shaded(WreckedShipGhostFadeShade.Of(state.Fade));

    /// <summary>
    /// Only the colour fade and tracking handlers read Samus; the rest discard her.
    /// </summary>
    private static IdentityTable<WreckedShipGhostAction, Action<RoomEnemyPlace, WreckedShipGhostEnemyState, SamusState>> RunWreckedShipGhostMainForWreckedShipGhostAction
        => mainByAction ??= new IdentityTable<WreckedShipGhostAction, Action<RoomEnemyPlace, WreckedShipGhostEnemyState, SamusState>>(
            new Dictionary<WreckedShipGhostAction, Action<RoomEnemyPlace, WreckedShipGhostEnemyState, SamusState>> {
                [WreckedShipGhostAction.BrighteningAndFlickering] = static (place, state, _) => RunWreckedShipGhostBrightening(place, state),
                [WreckedShipGhostAction.FadingToGhostColours] = static (place, state, samus) => RunWreckedShipGhostColourFade(place, state, samus),
                [WreckedShipGhostAction.WaitingForWhiteFade] = static (place, state, _) => RunWreckedShipGhostWhiteFade(place, state),
                [WreckedShipGhostAction.BobbingWhileVisible] = static (place, state, _) => RunWreckedShipGhostBobbing(place, state),
                [WreckedShipGhostAction.InitialInvisibleDelay] = static (_, state, _) => RunWreckedShipGhostInitialDelay(state),
                [WreckedShipGhostAction.TrackingSamusForSpawn] = static (place, state, samus) => RunWreckedShipGhostTracking(place, state, samus)
            });

    private static void RunWreckedShipGhostMain(RoomEnemyPlace place, WreckedShipGhostEnemyState state, SamusState samus)
        => RunWreckedShipGhostMainForWreckedShipGhostAction[state.Action].Invoke(place, state, samus);

    /// <summary>
    /// Serves both the first wait and the 120-update wait after each vanish; when the countdown
    /// expires, tracking begins.
    /// </summary>
    private static void RunWreckedShipGhostInitialDelay(WreckedShipGhostEnemyState state) {
        if (!state.InvisibleDelay.StepEnds()) return;
        state.Action = WreckedShipGhostAction.TrackingSamusForSpawn;
    }

    /// <summary>
    /// The still window spans [previous-1, previous] on each axis. Right after bobbing, both bounds
    /// equal Samus's position, so the window is empty and the first tracking update always takes
    /// the moving branch, which sets the real bounds.
    /// </summary>
    private static void RunWreckedShipGhostTracking(RoomEnemyPlace place, WreckedShipGhostEnemyState state, SamusState samus) {
        var samusPosition = samus.Position.Whole;
        var belowTolerance = samusPosition - state.SamusLowerBound;
        var aboveTolerance = samusPosition - state.SamusUpperBound;
        if (belowTolerance.X >= 0 && aboveTolerance.X < 0 && belowTolerance.Y >= 0 && aboveTolerance.Y < 0) {
            // After sixty-four updates inside the window, the ghost spawns with its motion
            // recorded as still.
            if (state.StablePositionTimer.StepEnds()) {
                state.SamusMotion = new SamusMotion(SamusAxisMotion.Still, SamusAxisMotion.Still);
                SpawnWreckedShipGhost(place, state, samusPosition);
            }
        }
        else {
            // Any position outside the window restarts the still count.
            state.StablePositionTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.StillPositionDuration);
            var movedBy = samusPosition - state.PreviousSamusPosition;
            var motionAcrossX = AxisMotion(movedBy.X);
            // A horizontal change restarts the direction count and skips the vertical check for
            // this update, so a change on both axes takes two updates to record.
            if (motionAcrossX != state.SamusMotion.Horizontal) {
                state.SamusMotion = state.SamusMotion with { Horizontal = motionAcrossX };
                state.StableDirectionTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.SteadyFacingDuration);
            }
            else {
                var motionAcrossY = AxisMotion(movedBy.Y);
                if (motionAcrossY != state.SamusMotion.Vertical) {
                    state.SamusMotion = state.SamusMotion with { Vertical = motionAcrossY };
                    state.StableDirectionTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.SteadyFacingDuration);
                }
                else if (state.StableDirectionTimer.StepEnds()) {
                    SpawnWreckedShipGhost(place, state, samusPosition);
                    return;
                }
            }

            // The bounds follow Samus only while she moves; in the still branch they stay where
            // she stopped.
            state.PreviousSamusPosition = samusPosition;
            state.SamusLowerBound = samusPosition - WreckedShipGhostAppearanceDefinitions.StillMargin;
            state.SamusUpperBound = samusPosition + WreckedShipGhostAppearanceDefinitions.StillMargin;
        }
    }

    /// <summary>
    /// Gives the sign of a one-axis displacement; for example, -3 gives TowardSmaller.
    /// </summary>
    private static SamusAxisMotion AxisMotion(int movedBy)
        => movedBy switch {
            < 0 => SamusAxisMotion.TowardSmaller,
            0 => SamusAxisMotion.Still,
            _ => SamusAxisMotion.TowardLarger
        };

    /// <summary>
    /// Places the ghost at Samus plus the offset chosen by her recorded motion, and starts the
    /// flicker one update away. It also refills both tracking timers, so the next tracking phase
    /// starts fresh.
    /// </summary>
    internal static void SpawnWreckedShipGhost(RoomEnemyPlace place, WreckedShipGhostEnemyState state, Position16<RoomPixels> samusPosition) {
        place.Position = place.Position.WithWhole(samusPosition + WreckedShipGhostAppearance.SpawnOffset(state.SamusMotion));
        state.Action = WreckedShipGhostAction.BrighteningAndFlickering;
        state.FlickerTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.FlickerFirstStepDelay);
        state.NextFlickerStep = WreckedShipGhostFlickerStep.First;
        state.StablePositionTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.StillPositionDuration);
        state.StableDirectionTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.SteadyFacingDuration);
    }

    /// <summary>
    /// The flicker advances alongside the brightening; once Brightened reports no changes, the fade
    /// target switches to the ghost colours.
    /// </summary>
    internal static void RunWreckedShipGhostBrightening(RoomEnemyPlace place, WreckedShipGhostEnemyState state) {
        AdvanceWreckedShipGhostFlicker(place, state);
        var step = state.Fade.Brightened();
        state.Fade = step.Next;
        var changes = step.Changes;
        ShowFade(place, state);
        if (changes != 0) return;
        state.Action = WreckedShipGhostAction.FadingToGhostColours;
        state.Fade = state.Fade.Materializing(WreckedShipGhostFade.GhostColours);
    }

    private static void RunWreckedShipGhostColourFade(RoomEnemyPlace place, WreckedShipGhostEnemyState state, SamusState samus) {
        var changes = StepWreckedShipGhostFadeTowardTarget(place, state);
        AdvanceWreckedShipGhostFlicker(place, state);
        // The reveal waits for both the flicker schedule and the colour fade to finish.
        if (state.IsFlickering || changes != 0) return;
        // The ghost becomes visible and touchable, then bobs for 120 updates around its current Y;
        // Samus tracking is reset with an empty window for the next cycle.
        place.Presence = place.Presence.Without(EnemyPresence.Hidden);
        place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
        state.Action = WreckedShipGhostAction.BobbingWhileVisible;
        state.BobbingOriginY = place.Position.Y.Whole;
        state.VisibleTimer = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.VisibleDuration);
        state.VerticalVelocity = WreckedShipGhostAppearanceDefinitions.BobStartSpeed;
        state.SamusMotion = new SamusMotion(SamusAxisMotion.Still, SamusAxisMotion.Still);
        state.PreviousSamusPosition = samus.Position.Whole;
        state.SamusLowerBound = samus.Position.Whole;
        state.SamusUpperBound = samus.Position.Whole;
    }

    /// <summary>
    /// Each update moves the ghost by its velocity, then accelerates it by 3/32 pixel toward the
    /// origin. Starting at the origin with speed 1, Y becomes origin+1, which is not before the
    /// origin, so the speed drops to 29/32 and keeps falling until it reverses.
    /// </summary>
    private static void RunWreckedShipGhostBobbing(RoomEnemyPlace place, WreckedShipGhostEnemyState state) {
        place.Position = place.Position.AdvanceY(state.VerticalVelocity);
        var upwardTimerAdjustment = TowardDirection.Toward(WreckedShipGhostAppearanceDefinitions.BobAcceleration, DistanceAcrossRoomEdge.LiesBefore(place.Position.Y.Whole, state.BobbingOriginY) ? VerticalDirection.Larger : VerticalDirection.Smaller);
        state.VerticalVelocity += upwardTimerAdjustment;
        // When the visible time ends, contact is dropped at once, but the ghost stays shown while
        // the vanishing fade runs.
        if (!state.VisibleTimer.StepEnds()) return;
        state.Action = WreckedShipGhostAction.WaitingForWhiteFade;
        place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
        state.Fade = state.Fade.Vanishing();
    }

    private static void RunWreckedShipGhostWhiteFade(RoomEnemyPlace place, WreckedShipGhostEnemyState state) {
        // Once the fade is complete, the ghost hides and the cycle restarts at the invisible wait,
        // using the 120-update delay.
        if (StepWreckedShipGhostFadeTowardTarget(place, state) != 0) return;
        state.Action = WreckedShipGhostAction.InitialInvisibleDelay;
        place.Presence = place.Presence.With(EnemyPresence.Hidden);
        state.InvisibleDelay = UpdateCountdown.For(WreckedShipGhostAppearanceDefinitions.ReappearanceDelay);
    }

    /// <summary>
    /// While a schedule runs, each expired timer loads the next step's duration; Unchanged steps
    /// leave presence alone and Shown steps unhide the ghost. After the last step, NextFlickerStep
    /// is null and nothing more happens. When the ghost is not flickering, each call unhides it.
    /// </summary>
    internal static void AdvanceWreckedShipGhostFlicker(RoomEnemyPlace place, WreckedShipGhostEnemyState state) {
        if (state.IsFlickering) {
            if (!state.FlickerTimer.StepEnds()) return;
            var step = state.NextFlickerStep;
            if (step == null) return;
            state.FlickerTimer = UpdateCountdown.For(step.Duration);
            state.NextFlickerStep = step.Next;
            if (step.Visibility == WreckedShipGhostFlickerVisibility.Unchanged) return;
        }
        place.Presence = place.Presence.Without(EnemyPresence.Hidden);
    }

    /// <summary>
    /// Returns the number of changes the step made; zero means the fade has reached its target, and
    /// callers use that to end their phase.
    /// </summary>
    internal static int StepWreckedShipGhostFadeTowardTarget(RoomEnemyPlace place, WreckedShipGhostEnemyState state) {
        var step = state.Fade.SteppedTowardTarget();
        state.Fade = step.Next;
        var changes = step.Changes;
        ShowFade(place, state);
        return changes;
    }

    /// <summary>
    /// Hands the segment table to the shared helper, which reads and writes state.Playback through
    /// the two lambdas.
    /// </summary>
    internal static void AdvanceWreckedShipGhostTypedAnimation(RoomEnemyPlace place, WreckedShipGhostEnemyState wreckedShipGhostEnemyState) {
        EnemyAnimationPlayback.AdvanceSilently<WreckedShipGhostEnemyState, WreckedShipGhostSegment>(
            place,
            wreckedShipGhostEnemyState,
            WreckedShipGhostAnimations.Segments,
            static state => state.Playback,
            static (state, playback) => state.Playback = playback);
    }

    /// <summary>
    /// Passes the frame's Samus on to the action dispatcher.
    /// </summary>
    internal static void RunWreckedShipGhostMainAi(RoomEnemyPlace place, WreckedShipGhostEnemyState wreckedShipGhostEnemyState, IEnemyAiFrame frame)
        => RunWreckedShipGhostMain(place, wreckedShipGhostEnemyState, frame.Samus);
}
