/*
 * Three main-flare segments valued 0 to 2, with EmberAndGlow as the default.
 */
namespace SuperMetroid.Core.Samus.Projectiles;

public enum MainFlareSegment
{
    EmberAndGlow,
    WhiteBallAndGlow,
    WhiteBallAndStarburst
}
