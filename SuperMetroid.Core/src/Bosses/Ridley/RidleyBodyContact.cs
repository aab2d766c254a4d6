/*
 * Decides when Samus touching Ridley's body counts as a hit, and updates whether the hurt flash
 * shows. Contact needs several gates in turn: no invincibility, a frame, visible presence, contact
 * enabled, then an overlap of a touch probe. Only then does the shared enemy collision resolve it.
 */
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// Ridley's body — normal contact and pseudo-screw engagement.
/// </summary>
internal sealed partial class RidleyBodyContact : IStateGraphNode
{
    private readonly EnemyCollision _collision;

    internal RidleyBodyContact(EnemyCollision collision)
    {
        _collision = collision;
    }

    /// <summary>
    /// The flash state is recomputed from the place's hurt flash and the body update count on each
    /// call.
    /// </summary>
    internal static void UpdateHurtFlash(RoomEnemyPlace place, RidleyEncounterState ridley, int bodyUpdateCount)
        => ridley.HurtFlashShows = RidleyHurtFlashShowing.Of(place.HurtFlash, bodyUpdateCount);

    internal void ResolveSamusContact(RoomEnemyOccupant ridley, SamusState samus, PseudoScrewCharge pseudoScrew)
    {
        var place = ridley.Place;
        Ensure.NotNull(samus, nameof(samus));

        // Touches are only checked while Samus's invincibility timer is zero.
        if (samus.InvincibilityTimer.IsZero)
        {
            // Ridley must have a frame, be neither hidden nor deleted, and not be flagged to
            // ignore Samus.
            if (place.Frame.HasValue
                && !place.Presence.HasAny(EnemyPresence.Hidden | EnemyPresence.Deleted)
                && !place.Contact.HasAny(EnemyContact.IgnoresSamus))
            {
                // The probe is centred on Samus's whole position and sized by her kinematic
                // radius.
                var probe = EnemyHitboxProbe.Around(samus.Position.Whole, samus.Kinematics.Radius, Enemies.HitboxContactKind.Touch);
                if (RidleyInteractions.BodyOverlaps(place, probe))
                {
                    // The touch death animation is skipped.
                    _collision.ResolveOrdinaryTouch(ridley, samus, pseudoScrew, Enemies.TouchDeathAnimation.Skip);
                }
            }
        }
    }
}
