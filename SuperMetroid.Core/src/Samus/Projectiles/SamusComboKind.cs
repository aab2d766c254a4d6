/*
 * Four internal combo kinds valued 0 to 3, with Wave first.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

internal enum SamusComboKind
{
    Wave,
    Ice,
    Spazer,
    Plasma
}
