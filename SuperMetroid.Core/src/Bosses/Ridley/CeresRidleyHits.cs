/*
 * Resolves Samus's shots against Ceres Ridley. A shot counts only if it carries an enemy collision
 * payload, overlaps one of the hitboxes of Ridley's current animation frame, and starts an enemy
 * impact. A counted hit restarts the hurt flash, adds one to Ridley's hit counter, and may change
 * the shown health colours to match a band chosen by that count. At most one shot is resolved per
 * call. Nothing is resolved when Ridley is absent, when the Ceres status is anything but None, or
 * when the body is hidden, deleted or ignoring Samus.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal sealed partial class CeresRidleyHits
{
    /// <summary>
    /// Holds the Ceres Ridley attachment and the Ceres status, both read fresh on each call.
    /// </summary>
    private readonly RidleyEncounter _ridleyEncounter;

    internal CeresRidleyHits(
        RidleyEncounter ridleyEncounter)
    {
        _ridleyEncounter = ridleyEncounter;
    }

    /// <summary>
    /// Returns 1 when a shot hit Ridley on this call and 0 otherwise. Shots after the first hit are
    /// not examined on this call.
    /// </summary>
    public int ResolveCeresRidleyProjectileHits(
        SamusProjectileSystem projectiles,
        SamusBombProjectileSystem samusBombs)
    {
        Ensure.NotNull(projectiles, nameof(projectiles));
        Ensure.NotNull(samusBombs, nameof(samusBombs));
        
        CeresRidleyAttachment ceresRidley = _ridleyEncounter.CeresRidley;
        if (ceresRidley == null ||
            _ridleyEncounter.CeresStatus != CeresEscapeStatus.None)
        {
            return 0;
        }
        
        RoomEnemyPlace place = ceresRidley.Body;
        if (place.Presence.HasAny(EnemyPresence.Hidden | EnemyPresence.Deleted) ||
            place.Contact.HasAny(EnemyContact.IgnoresSamus))
        {
            return 0;
        }

        foreach (SamusProjectile shot in projectiles.Shots)
        {
            SamusProjectileOccupant? occupant = shot.Occupant;
            
            if (occupant == null || !occupant.HasEnemyCollisionPayload)
            {
                continue;
            }

            // The overlap test runs first, so an impact is only started for shots that touch a
            // hitbox. A shot whose impact cannot be started is skipped and the next shot is tried.
            if (!FrameHitboxesOverlapRectangle(place, shot.Position.Whole, shot.Radius) ||
                !projectiles.EnemyImpacts.TryStartEnemyImpact(samusBombs, occupant))
            {
                continue;
            }

            ResolveCeresRidleyShotAfterCollision(place, ceresRidley.Ridley);
            return 1;
        }

        return 0;
    }

    internal static void ResolveCeresRidleyShotAfterCollision(
        RoomEnemyPlace place,
        CeresRidleyState ridley)
    {
        // The restart length is 14 when a flash is already running and its remaining count lies in
        // the second half of CeresHurtFlashOddCount. Otherwise it is 13, which includes the case
        // where no flash is running.
        place.HurtFlash.Restart(
            place.HurtFlash.IsRunning && RidleyCadenceDefinitions.CeresHurtFlashOddCount.IsInSecondHalfAt(place.HurtFlash.UpdatesLeft) ? 14 : 13);
        // Each resolved hit adds exactly one. The health band below is looked up from this new
        // count.
        ridley.HitCounter++;
        RidleyBodyContact.UpdateHurtFlash(place, ridley, place.FrameCounter - 1);
        UpdateCeresRidleyHealthBand(ridley);
    }

    internal static void UpdateCeresRidleyHealthBand(CeresRidleyState ridley)
    {
        // Outside the fight the colours are left unchanged. Inside it, a band with a null shade
        // also leaves them unchanged.
        if (ridley.FightMode == RidleyFightMode.NotFighting)
        {
            return;
        }

        RidleyHealthShade? visibleHealth = CeresRidleyHealthBand.Of(ridley.HitCounter).HealthShade;

        if (visibleHealth != null)
        {
            ridley.Colours.ShowHealth(visibleHealth);
        }
    }

    /// <summary>
    /// Treats the subject as a box of its centre plus or minus its radius and tests that box
    /// against every hitbox of every collision component of Ridley's current frame. It returns true
    /// on the first overlap found. Ridley's left and top edges count when they equal the subject's
    /// far edge, but Ridley's far edge must be strictly past the subject's near edge. For example,
    /// a subject at X 100 with radius 8 spans 92 to 108, so a hitbox from 108 to 120 overlaps while
    /// one from 80 to 92 does not.
    /// </summary>
    internal static bool FrameHitboxesOverlapRectangle(
        RoomEnemyPlace place,
        Position16<RoomPixels> subject,
        Extent16<RoomPixels> subjectRadius)
    {
        // Both positions go through SignedPlace, so the box arithmetic below is done in signed
        // ints.
        Offset16<RoomPixels> subjectPlace = RidleyFlight.SignedPlace(subject);
        int subjectX0 = subjectPlace.X - subjectRadius.X;
        int subjectX1 = subjectPlace.X + subjectRadius.X;
        int subjectY0 = subjectPlace.Y - subjectRadius.Y;
        int subjectY1 = subjectPlace.Y + subjectRadius.Y;
        Offset16<RoomPixels> ridleyPlace = RidleyFlight.SignedPlace(place);

        foreach (RidleyCollisionComponent component in RidleyCollision.ComponentsAt(place.Frame))
        {
            int componentX = ridleyPlace.X + component.Offset.X;
            int componentY = ridleyPlace.Y + component.Offset.Y;

            foreach (EnemyHitboxRectangle hitbox in component.Hitboxes)
            {
                int ridleyX0 = componentX + hitbox.Left;
                int ridleyY0 = componentY + hitbox.Top;
                int ridleyX1 = componentX + hitbox.Right;
                int ridleyY1 = componentY + hitbox.Bottom;

                if (ridleyX0 <= subjectX1 && ridleyX1 > subjectX0 &&
                    ridleyY0 <= subjectY1 && ridleyY1 > subjectY0)
                {
                    return true;
                }
            }
        }

        return false;
    }
}
