using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Whether a waiting corpse has been reached yet, and when a touched one is freed of Samus.
/// </summary>
internal static partial class CorpseRotWait
{
    /// <summary>
    /// One update of <see cref="CorpsePhase.Waiting"/> or
    /// <see cref="CorpsePhase.PreRotDelay"/>: a waiting corpse starts its delay once Samus
    /// collides with it, and once the delay has run out it ignores Samus and starts to rot.
    /// </summary>
    internal static CorpsePhase Step(CorpsePhase phase, RoomEnemyPlace place, SamusState samus, UpdateCountdown preRotDelay)
    {
        switch (phase)
        {
            case CorpsePhase.Waiting:
                // Only a collision reported for this place ends the wait, so an untouched corpse
                // waits indefinitely.
                if (!samus.Kinematics.DidCollideWithSolidEnemy(place))
                {
                    return phase;
                }
                return CorpsePhase.PreRotDelay;
            case CorpsePhase.PreRotDelay:
                if (!preRotDelay.Step())
                {
                    return phase;
                }
                // Samus is ignored only once the delay runs out, so she still collides with the
                // corpse throughout the delay.
                place.Contact = place.Contact.With(EnemyContact.IgnoresSamus);
                return CorpsePhase.Rotting;
            default:
                // Rotting and any later phase must be handled by the caller before this point.
                throw new ArgumentOutOfRangeException(nameof(phase), phase, "The corpse is no longer waiting to rot.");
        }
    }
}
