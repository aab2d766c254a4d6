using System.Diagnostics.CodeAnalysis;

using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// The reveal after passing the room door: wait out the door and its transition,
/// fade the eyes in, fade the body in, hold for the roar, then take off.
/// </summary>
internal sealed partial class RidleyReveal
{
    private readonly DoorPassage _doorPassage;
    private readonly EnemyAudioQueue _audio;

    internal RidleyReveal(DoorPassage doorPassage, EnemyAudioQueue audio)
    {
        _doorPassage = doorPassage;
        _audio = audio;
    }

    /// <summary>Runs the reveal from the crossing tick until the self-movement gate opens.</summary>
    internal void Run<TState>(RoomEnemyPlace place, TState ridley, IRidleyRevealEncounter<TState> encounter)
        where TState : RidleyEncounterState
    {
        // Each call moves through at most one phase, except the crossing, which also runs the
        // first delay step.
        switch (ridley.RevealPhase)
        {
            case RidleyRevealPhase.AwaitingDoorCrossing:
                // The delay opens only once the door passage is over.
                if (_doorPassage.IsUnderWay) break;

                ridley.RevealPhase = RidleyRevealPhase.InitialDelay;
                ridley.PhaseTimer.LastFor(encounter.InitialDelayUpdates);
                // The first delay step runs on the crossing tick itself, so the wait counts from
                // there rather than one update later.
                TickInitialDelay(ridley);
                break;

            case RidleyRevealPhase.InitialDelay:
                TickInitialDelay(ridley);
                break;

            case RidleyRevealPhase.FadeInEyes:
                TickEyeFadeIn(ridley);
                break;

            case RidleyRevealPhase.FadeInBody:
                TickBodyFadeIn(place, ridley, encounter.RevealedStacking);
                break;

            case RidleyRevealPhase.WaitBeforeRoar:
                if (ridley.PhaseTimer.StepRunsOut())
                {
                    RidleyFlight.StartAnimation(ridley.Flight, place, RidleyAnimations.OpeningRoar);
                    // From here the encounter checks each tick whether the hold is over.
                    encounter.BeginRoarHold(ridley);
                    ridley.RevealPhase = RidleyRevealPhase.WaitBeforeLiftoff;
                }
                break;

            case RidleyRevealPhase.WaitBeforeLiftoff:
                if (encounter.TakesOff(place, ridley)) TakeOff(place, ridley);
                break;

            default:
                // Any phase not listed, including TakingOff, keeps flight velocity at zero.
                ridley.Flight.Velocity = PixelVelocity<RoomPixels>.Zero;
                break;
        }
    }

    private static void TickInitialDelay(RidleyEncounterState ridley)
    {
        // The eye fade starts only on the step where the timer runs out.
        if (ridley.PhaseTimer.StepKeepsRunning()) return;

        ridley.RevealPhase = RidleyRevealPhase.FadeInEyes;
    }

    internal static void TickEyeFadeIn(RidleyEncounterState ridley)
    {
        // Colours change only when the fade reaches a new frame; the phase moves on once the fade
        // rests.
        if (ridley.EyeFade.StepToNewFrame() is { } frame) ridley.Colours.ShowEyeFade(frame);
        if (!ridley.EyeFade.IsResting) return;

        ridley.RevealPhase = RidleyRevealPhase.FadeInBody;
        ridley.Motion = RidleyMotion.Running;
    }

    internal void TickBodyFadeIn(
        RoomEnemyPlace place, RidleyEncounterState ridley, EnemyStacking revealed)
    {
        if (ridley.BodyFade.StepToNewFrame() is { } frame) ridley.Colours.ShowBodyFade(frame);
        if (!ridley.BodyFade.IsResting) return;

        // Contact with Samus turns on once the body is lit.
        place.Contact = place.Contact.Without(EnemyContact.IgnoresSamus);
        place.Stacking = revealed;

        ridley.RevealPhase = RidleyRevealPhase.WaitBeforeRoar;
        // The hold lasts five updates, and the battle music is requested as it starts.
        ridley.PhaseTimer.LastFor(RidleyShadeDefinitions.BeforeRoarUpdates);
        RidleyAudioRequests.RequestRidleyMusic(_audio, MusicRequest.SelectTrack(MusicTrack.RidleyAndDraygonBattle));
    }

    private static void TakeOff(RoomEnemyPlace place, RidleyEncounterState ridley)
    {
        // The ascent animation starts, the flap counter restarts and the tail rejoins the wings.
        RidleyFlight.StartAnimation(ridley.Flight, place, RidleyAnimations.TransitionToFlying);
        ridley.Flight.Wings.Countdown.Restart(8);

        // Every tail link is activated before the tail returns to neutral.
        foreach (var link in ridley.Tail.Links) link.Activate();
        ridley.Tail.Action = RidleyTailAction.Neutral;

        ridley.RevealPhase = RidleyRevealPhase.TakingOff;
    }
}
