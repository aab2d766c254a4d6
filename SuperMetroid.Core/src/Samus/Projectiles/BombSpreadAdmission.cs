/*
 * Four internal bomb-spread states, where NotApplicable is 0 and the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal enum BombSpreadAdmission
{
    NotApplicable,
    Charging,
    Spawned,
    ChargeCancelled
}
