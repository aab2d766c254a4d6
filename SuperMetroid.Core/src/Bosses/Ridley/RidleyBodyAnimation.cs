/*
 * Plays Ridley's body animation each time the place's animation clock expires, and turns the cues
 * it meets into changes to the flight state, the position, the tail, sounds and fireballs. Cues
 * come in four shapes: move, claw height, flip and signal. Signals are routed through a table
 * built per instance and keyed by cue kind. When a cue handler returns a segment, playback
 * restarts from the start of that segment; when it returns null, the current animation goes on. A
 * separate static method runs the two-stage animation of the explosion fragments.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class RidleyBodyAnimation : IStateGraphNode
{
    private readonly EnemyAudioQueue _audio;
    private readonly RidleyProjectiles _ridleyProjectiles;

    internal RidleyBodyAnimation(EnemyAudioQueue audio, RidleyProjectiles ridleyProjectiles)
    {
        _audio = audio;
        _ridleyProjectiles = ridleyProjectiles;
    }

    internal void Advance(
        RoomEnemyPlace place,
        RidleyEncounterState ridley,
        SamusState samus,
        IRidleyBodyOwner owner)
    {
        // Between expiries nothing is touched, so the current frame stays on screen.
        if (!place.AnimationClock.Expire())
            return;

        var playback = ridley.Flight.BodyPlayback;
        // The callback wraps any segment a cue returns in a continuation that starts at that
        // segment's first frame; a null result leaves the running animation unchanged.
        EnemyAnimationPlayback.Play(
            place,
            RidleyAnimations.Segments,
            ref playback,
            cue => { return ApplyCue(place, ridley, samus, cue, owner) is { } segment
                ? new AnimationContinuation<RidleyBodySegment>(RidleyAnimations.StartingWith(segment), AnimationPlace.StartOfAnimation)
                : null; });
        // Play advances the local copy through ref, so storing it back is what keeps the
        // playback's progress on the flight state.
        ridley.Flight.BodyPlayback = playback;
    }

    /// <summary>
    /// Only MayCutFireballingShort can return a segment, and it gets that segment from the owner.
    /// Every other signal returns null, so those signals never redirect the animation.
    /// </summary>
    private IdentityTable<RidleyBodyCueKind, Func<RoomEnemyPlace, SamusState, IRidleyBodyOwner,RidleyFlightState, RidleyBodySegment?>>  ApplyCueForRidleyBodyCueKind
    {
        // Built lazily once per instance because these handlers use the instance's audio queue and
        // projectiles. The static ApplyCueCases reaches them through context.Animation.
        get => field ??= new(new Dictionary<RidleyBodyCueKind, Func<RoomEnemyPlace, SamusState, IRidleyBodyOwner, RidleyFlightState, RidleyBodySegment?>>
        {[RidleyBodyCueKind.MayCutFireballingShort]= (place, samus, owner, flight) =>  owner.CutFireballingShort(samus),
        [RidleyBodyCueKind.Roar]= (place, samus, owner, flight) =>      {
                    // Roaring stays set until a later StopRoaring cue clears it.
                    flight.Roaring = true;
                    _audio.QueueEnemySound(RidleySoundDefinitions.Roar,
                        SoundRequestPriority.Normal);
                    return null;
                },
        [RidleyBodyCueKind.StopRoaring]= (place, samus, owner, flight) => {flight.Roaring = false; return null;},
        [RidleyBodyCueKind.FaceForward] = (place, samus, owner, flight) =>  {flight.FacingDirection = RidleyFacing.Turning; return null;},
        [RidleyBodyCueKind.AimFireball]= (place, samus, owner, flight) =>{
                    // Aiming spawns nothing by itself; spawning is left to the separate spawn
                    // cues.
                    RidleyProjectiles.CalculateRidleyFireballVelocity(place, flight, samus);
                    return null;
                },
        [RidleyBodyCueKind.SpawnFireballWithAfterburn]= (place, samus, owner, flight) =>
                {
                    // The two spawn cues differ only in this third argument, 3 here and 0 in the
                    // cue without afterburn.
                    _ridleyProjectiles.SpawnRidleyFireball(place, flight, 3);
                    return null;
                },
        [RidleyBodyCueKind.SpawnFireballWithoutAfterburn] =(place, samus, owner, flight) =>
                {
                    _ridleyProjectiles.SpawnRidleyFireball(place, flight, 0);
                    return null;
                },
        [RidleyBodyCueKind.LiftOff]= (place, samus, owner, flight) =>
                {
                    // The owner is told of liftoff before the new rising speed is written.
                    owner.LiftOff();
                    // Only the vertical speed is replaced, so horizontal motion carries through
                    // liftoff.
                    flight.Velocity = flight.Velocity.WithY(RidleyFlightDefinitions.LiftoffRise);
                    return null;
                },
        });
    }

private RidleyBodySegment? ApplyCue(
        RoomEnemyPlace place,
        RidleyEncounterState ridley,
        SamusState samus,
        RidleyBodyCue cue,
        IRidleyBodyOwner owner)
    {
        var flight = ridley.Flight;
        // The context carries the whole encounter as well as its flight state, because the flip
        // case needs the tail, and it also carries this instance for the signal lookups.
        return cue.Match(ApplyCueCases, new(place, flight,ridley, samus, owner, this));
    }

    /// <summary>
    /// Runs in two stages. The first expiry shows the fragment's picture for one tick. The next
    /// expiry stops the clock, so the picture stays on screen.
    /// </summary>
    internal static void AdvanceRidleyBreakupAnimation(
        RoomEnemyPlace fragment,
        RidleyExplosionFragmentState state)
    {
        if (!fragment.AnimationClock.Expire())
            return;

        // A second expiry finds the picture already shown and stops the clock instead of showing
        // it again.
        if (state.ShowsPicture)
        {
            fragment.AnimationClock.Stop();
            return;
        }

        fragment.Frame = state.Picture;
        fragment.AnimationClock.Show(1);
        // The flag is set last, so the next expiry takes the stop branch above.
        state.ShowsPicture = true;
    }

    private static RidleyBodyCueCases<ApplyCueContext, RidleyBodySegment?> ApplyCueCases { get; } =
        new((move, context) =>
        {
            // Displacement is added to the current position, so moves build up frame by frame
            // rather than setting an absolute spot.
            context.Place.Position += move.Displacement;
            return null;
        }, (setClawHeight, context) =>
        {
            context.Flight.ClawHeight = setClawHeight.Height;
            return null;
        }, (flip, context) =>
        {
            // The tail is mirrored on every flip, whichever way it faces.
            RidleyTail.MirrorRidleyTail(context.Ridley.Tail);

            // Left maps to Backward and any other direction maps to Forward; for example, a flip
            // to Right sets Forward.
            context.Flight.FacingDirection = flip.Facing == HorizontalDirection.Left
                ? RidleyFacing.Backward
                : RidleyFacing.Forward;
            return null;
        }, (signal, context) =>
        {
            // Signal cues hand off to the instance's table, which looks up the handler for the
            // cue's kind and passes through its result.
            return context.Animation
                .ApplyCueForRidleyBodyCueKind[signal.Kind]
                .Invoke(context.Place, context.Samus, context.Owner,context.Flight);
        });

    /// <summary>
    /// Bundles everything a cue case needs, so the static case table can work without capturing any
    /// instance.
    /// </summary>
    private readonly record struct ApplyCueContext(RoomEnemyPlace Place, RidleyFlightState Flight,
        RidleyEncounterState Ridley, SamusState Samus, IRidleyBodyOwner Owner, RidleyBodyAnimation Animation);
}
