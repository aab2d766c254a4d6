/*
 * Runs one wall cannon as a phase machine that Update drives once per step. The constructor picks
 * a starting phase, and the first Update turns it into the shielded look or the destroyed state.
 * Later updates advance the animation player and draw only when a new frame comes up. Missile hits
 * wait in the strike slot until Update takes them, then either flash the cannon or destroy it,
 * which disables it in the shared cannon set and rewrites the room's terrain.
 */
using System;
using System.Collections.Generic;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.RoomObjects;

namespace SuperMetroid.Core.Bosses.Draygon;

/// One of Draygon's wall cannons; missile hits make it flash until it is destroyed.
internal sealed partial class DraygonCannonObject : RoomObjectBehaviour, IShootableRoomObject, IStateGraphNode
{
    /// <summary>
    /// Shared cannon set, which is told when this cannon is destroyed.
    /// </summary>
    private readonly DraygonCannonObjects _cannons;
    internal DraygonWallCannon Cannon { get; }
    private readonly DraygonCannonLook _look;
    private readonly AnimationPlayer<DraygonCannonSegment, DraygonCannonDraw, NoAnimationCue> player;
    private IdentityTable<DraygonCannonPhase, Action<RoomObjectPlace, RoomObjectStepContext>>? _phaseUpdates;
    internal DraygonCannonPhase Phase { get; set; }
    internal int Hits { get; set; }
    /// <summary>
    /// Holds a projectile hit passed to Strike until a later Update reads it.
    /// </summary>
    private readonly StrikeAwaitingRoomObject<ResidentObjectProjectileHit> _strike = new();

    internal DraygonCannonObject(
        DraygonCannonObjects cannons,
        DraygonCannonOrientation orientation,
        DraygonWallCannon cannon,
        DraygonCannonStart start)
    {
        _cannons = Ensure.NotNull(cannons);
        Cannon = cannon;
        _look = DraygonCannonAnimationDefinitions.Looks[orientation];
        player = AnimationPlayer<DraygonCannonSegment, DraygonCannonDraw, NoAnimationCue>.Starting(
            DraygonCannonAnimationDefinitions.Segments,
            _look.Shield);
        // Neither starting phase draws anything yet; the first Update resolves it, so a cannon
        // created destroyed still runs Destroy and writes its terrain then.
        Phase = start == DraygonCannonStart.Destroyed
            ? DraygonCannonPhase.StartingDestroyed
            : DraygonCannonPhase.StartingWhole;
    }

    /// <summary>
    /// Hits only count in these two phases, so missiles that land while the cannon is starting or
    /// smoking are never counted.
    /// </summary>
    internal bool WakeArmed => Phase is DraygonCannonPhase.Shielded or DraygonCannonPhase.Flashing;

    public void Strike(ResidentObjectProjectileHit hit)
    {
        _strike.Land(hit);
    }

    // The phase table is built once per cannon, on first use.
    private IdentityTable<DraygonCannonPhase, Action<RoomObjectPlace, RoomObjectStepContext>> UpdateForDraygonCannonPhase =>
        _phaseUpdates ??= new IdentityTable<DraygonCannonPhase, Action<RoomObjectPlace, RoomObjectStepContext>>(new Dictionary<DraygonCannonPhase, Action<RoomObjectPlace, RoomObjectStepContext>>
        {
            [DraygonCannonPhase.StartingWhole] = (place, context) => Show(place, context, _look.Shield, DraygonCannonPhase.Shielded),
            [DraygonCannonPhase.StartingDestroyed] = (place, context) => Destroy(place, context),
            [DraygonCannonPhase.Shielded] = UpdateForDraygonCannonPhaseShielded,
            [DraygonCannonPhase.Smoking] = UpdateForDraygonCannonPhaseShielded,
            [DraygonCannonPhase.Flashing] = (place, context) =>
            {
                // DrawNewPicture returns false on steps with no new frame; the shield comes back
                // only on such a step once the player has also stopped.
                if (!DrawNewPicture(place, context) && player.HasStopped)
                {
                    // Once the flash has run out, the shield shows again.
                    Show(place, context, _look.Shield, DraygonCannonPhase.Shielded);
                }
            },
        });

    private void UpdateForDraygonCannonPhaseShielded(RoomObjectPlace place, RoomObjectStepContext context)
    {
        DrawNewPicture(place, context);
    }

    internal override void Update(RoomObjectPlace place, RoomObjectStepContext context)
    {
        _ = Ensure.NotNull(place);
        // Only missile and super missile hits are taken by this check.
        if (WakeArmed && _strike.Awaiting is { Family: SamusProjectileFamily.Missile or SamusProjectileFamily.SuperMissile } landed)
        {
            _strike.Take();
            CountHit(place, context, landed.Family == SamusProjectileFamily.SuperMissile);
            // The step that takes a hit skips the phase update, because CountHit has already
            // drawn.
            return;
        }

        UpdateForDraygonCannonPhase[Phase](place, context);
    }

    private bool DrawNewPicture(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // A null result means the frame has not changed, so nothing is drawn this step.
        if (player.StepToNewFrame() is { } look)
        {
            context.Draw(place, DraygonCannonDraws.Family, look);
            return true;
        }

        return false;
    }

    private void CountHit(RoomObjectPlace place, RoomObjectStepContext context, bool destroysAtOnce)
    {
        // Three missile hits destroy the cannon (one hit from a super missile).
        if (!destroysAtOnce && Hits + 1 < DraygonCannonDefinitions.HitsToDestroy)
        {
            // With a limit of 3, the first hit takes Hits from 0 to 1 and the second from 1 to 2;
            // the third sees 2 + 1, which is not below 3, and destroys the cannon.
            Hits++;
            Show(place, context, _look.HitFlash, DraygonCannonPhase.Flashing);
            return;
        }

        // A super missile reaches this line on its first hit, whatever Hits holds.
        Destroy(place, context);
    }

    private void Destroy(RoomObjectPlace place, RoomObjectStepContext context)
    {
        // Switches the cannon off and writes its destroyed terrain into the level.
        _cannons.DisableCannon(Cannon);
        DraygonCannonObjects.WriteDestroyedTerrain(context.Level, place.Block);
        // Smoking only steps the sparks animation, and the cannon never returns to a phase that
        // takes hits.
        Show(place, context, _look.Sparks, DraygonCannonPhase.Smoking);
    }

    private void Show(RoomObjectPlace place, RoomObjectStepContext context, Animation<DraygonCannonSegment> animation, DraygonCannonPhase phase)
    {
        // Restarts the player on the given animation and draws its first look at once; the phase
        // set next decides what the following Update runs.
        context.Draw(place, DraygonCannonDraws.Family, player.Show(animation));
        Phase = phase;
    }
}
