/*
 * Handles Draygon's combat reactions by building bomb, power bomb and shot reaction records that
 * hook the body's callbacks into the shared enemy damage pipeline, and by handling touch and
 * grapple-shock damage. Every damage path ends in ResolveDraygonReaction, which either refreshes
 * the health-band colours or, at zero health, starts the dying phase. Death drops the grapple,
 * starts facing-specific death animations and releases a grabbed Samus through the shared grab
 * object. A separate static lookup finds which frame-dependent hitbox a probe struck.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Grapple;
using SuperMetroid.Core.Spatial;
namespace SuperMetroid.Core.Bosses.Draygon;
internal sealed partial class DraygonCombat : IStateGraphNode
{
    private readonly EnemyProjectileEngine _projectiles;
    private readonly EnemyCollision _collision;
    private readonly DraygonGrab _grab;

    internal DraygonCombat(EnemyProjectileEngine projectiles, EnemyCollision collision, DraygonGrab grab)
    {
        _projectiles = projectiles;
        _collision = collision;
        _grab = grab;
    }

    /// <summary>
    /// Bombs advance the shot acceleration before the common bomb handling and resolve the reaction
    /// after it. Generic death is turned off, so a killing bomb reaches death through the reaction
    /// step.
    /// </summary>
    internal static EnemyBombReaction DraygonBombReaction(DraygonBodyEntity body) =>
        new()
        {
            RunsGenericDeath = false,
            ShowsHitBurst = EnemyBombReaction.NeverShowsHitBurst,
            BeforeCommon = body.AdvanceShotAcceleration,
            AfterCommon = body.ResolveReaction
        };

    /// <summary>
    /// Power bombs hook only the resolve step and set no acceleration callback, so swoop
    /// acceleration is left alone. Lethality is left to the species.
    /// </summary>
    internal static EnemyPowerBombReaction DraygonPowerBombReaction(DraygonBodyEntity body) =>
        new()
        {
            Lethal = EnemyPowerBombLethal.SpeciesOwned,
            AfterCommon = body.ResolveReaction
        };

    internal void ReactToDraygonTouch(EnemyTouchContext context, DraygonEnemyState state)
    {
        // Touches that the hitbox marks as ignored cause neither damage nor a reaction.
        if (context.HitboxTouch == EnemyReaction.Ignore)
        {
            return;
        }
        // The ordinary touch resolution runs first and skips the death animation, so the reaction
        // below sees the health it left behind.
        _collision.ResolveOrdinaryTouch(context, TouchDeathAnimation.Skip);
        ResolveDraygonReaction(context.Place, state, context.Samus);
    }

    // White shows in the second half of the hurt flash; otherwise the material
    // colour is shown together with the current energy band. While the grapple is
    // connected, each due shock deducts $0100 of power and resolves the reaction.
    internal void ApplyDraygonHurt(RoomEnemyPlace body, DraygonEnemyState state, SamusState samus)
    {
        var colour = DraygonCadenceDefinitions.HurtWhiteFlashShown.IsInSecondHalfAt(body.HurtFlash.UpdatesLeft)
            ? DraygonBodyColours.White
            : DraygonBodyColours.Material;
        state.Colours.ShowHurt(colour);
        if (colour == DraygonBodyColours.Material)
        {
            state.Colours.ShowBand(state.HealthBand);
        }
        state.ShadeSprites();
        if (!DraygonGrab.IsDraygonGrappleConnected(samus) ||
            !DraygonCadenceDefinitions.GrappleShock.IsDue(body.FrameCounter))
        {
            return;
        }

        // $0100 is 256, and the value is clamped instead of going below zero. For example, health
        // 300 becomes 44, while health 200 becomes 0, which then starts death.
        body.Health = body.Health <= 256 ? 0 : body.Health - 256;
        ResolveDraygonReaction(body, state, samus);
    }

    // Each shot or bomb hit raises the swoop acceleration by one step while it
    // stays below the limit; power bombs don't.
    internal static void AdvanceDraygonShotAcceleration(DraygonEnemyState state)
    {
        var next = state.SwoopAcceleration + DraygonSwoopDefinitions.ShotAccelerationStep;
        // The check keeps the value strictly below the limit. For example, from one step under the
        // limit, next equals the limit and is rejected, so the acceleration stays where it was.
        if (next < DraygonSwoopDefinitions.AccelerationLimit)
        {
            state.SwoopAcceleration = next;
        }
    }
    internal void ResolveDraygonReaction(
        RoomEnemyPlace body,
        DraygonEnemyState state,
        SamusState samus)
    {
        // Non-zero health only recolours, and only when the band changes. Zero health starts
        // death.
        if (body.Health != 0)
        {
            UpdateDraygonHealthBand(state);
            return;
        }
        BeginDraygonDeath(state, samus);
    }
    // A grabbed Samus is released as the dying phase begins.
    private void BeginDraygonDeath(DraygonEnemyState state, SamusState samus)
    {
        samus.Grapple.Phase = GrapplePhase.Dropped;
        state.BodyPart.StartAnimation(
            state.Facing == HorizontalDirection.Right ? DraygonSegment.BodyDeathRight : DraygonSegment.BodyDeathLeft);
        state.EyePart.StartAnimation(
            state.Facing == HorizontalDirection.Right ? DraygonSegment.EyeDeathRight : DraygonSegment.EyeDeathLeft);
        state.EyeTracking.TrackingFacing = null;
        state.Step = DraygonPhaseSteps.Dying();
        _grab.ReleaseSamusDuringEnemyUpdate(samus);
        // Release can restore the grapple phase, so it is dropped again.
        samus.Grapple.Phase = GrapplePhase.Dropped;
    }
    internal static void UpdateDraygonHealthBand(DraygonEnemyState state)
    {
        var band = DraygonHealthBand.Of(state.Body.Health);
        // When the band is unchanged the colours stay as they are, so repeated hits within one
        // band don't redraw them.
        if (band == state.HealthBand)
        {
            return;
        }
        state.HealthBand = band;
        ShowDraygonHealthBand(state);
    }

    internal static void ShowDraygonHealthBand(DraygonEnemyState state)
    {
        state.Colours.ShowBand(state.HealthBand);
    }

    internal void CreateBombDudShot(EnemyBombContext context)
    {
        _projectiles.CreateBombDudShot(context.Bomb);
    }


    /// <summary>
    /// The shot reaction checks for a dud before the super missile quake. After impact it raises
    /// the swoop acceleration and then resolves the reaction.
    /// </summary>
    internal EnemyShotReaction DraygonShotReaction(DraygonBodyEntity body) =>
        new()
        {
            BeforeSuperMissileQuake = ReactToDraygonHitboxShot,
            AfterImpact = body.AdvanceShotAcceleration,
            Lethal = EnemyShotLethal.SpeciesOwned,
            ShowsHitBurst = EnemyShotReaction.NeverShowsHitBurst,
            AfterCommon = body.ResolveReaction
        };

    private bool ReactToDraygonHitboxShot(in EnemyShotContext c)
    {
        // A dud touches Draygon without an impact and spawns a dud projectile in its place. The
        // method returns true only in this case.
        if (c.HitboxShot.IsDud)
        {
            c.Projectiles.EnemyImpacts.TouchEnemyWithoutImpact(c.Shot, c.MarksCollision);
            _projectiles.CreateEnemyProjectileDudShot(c.Shot);
            return true;
        }
        return false;
    }

    internal static EnemyHitboxContact FindDraygonHitboxReaction(
        RoomEnemyPlace enemy,
        EnemyHitboxProbe probe)
    {
        // The components depend on the current animation frame. Each hitbox is offset by its
        // component's offset and by the enemy's whole position. For example, position X 100,
        // offset 8 and hitbox left -6 give a left edge at 102.
        foreach (var component in DraygonCollision.ComponentsAt(enemy.Frame))
        {
            var origin = enemy.Position.Whole + component.Offset;
            foreach (var hitbox in component.Hitboxes)
            {
                // The first overlapping hitbox wins and yields its shot or touch reaction, chosen
                // by the probe's contact kind. If nothing overlaps, the result is Missed.
                if (probe.Overlaps(
                    origin.X + hitbox.Left,
                    origin.Y + hitbox.Top,
                    origin.X + hitbox.Right,
                    origin.Y + hitbox.Bottom))
                    return EnemyHitboxContact.Struck(
                        probe.Contact == HitboxContactKind.Shot ? hitbox.Shot : hitbox.Touch);
            }
        }
        return EnemyHitboxContact.Missed;
    }
}
