/*
 * Four main-flare pictures valued 0 to 3, with Ember first and the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum MainFlarePicture
{
    Ember,
    Glow,
    WhiteBall,
    Starburst
}
