/*
 * Two space pirate projectile cues; FireLaser is 0, the default.
 */
namespace SuperMetroid.Core.Enemies.SpacePirates;

internal enum SpacePirateProjectileCueKind
{
    FireLaser,
    ThrowClaw
}
