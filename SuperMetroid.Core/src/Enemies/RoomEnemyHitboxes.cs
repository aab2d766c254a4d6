/*
 * Five small internal enums for hitbox outcomes; NormalShotHit has four members and the others
 * have two each.
 */
namespace SuperMetroid.Core.Enemies;

internal enum NonSquareSlopes
{
    Ignored,
    Walls,
}

internal enum NormalShotHit
{
    Froze,
    Dud,
    HurtFrozen,
    HurtUnfrozen,
}

internal enum ShotDeathAnimationRule
{
    ByProjectile,
    PirateBigExplosion,
}

internal enum SlopeSurface
{
    Top,
    Underside,
}

internal enum TouchDeathAnimation
{
    Play,
    Skip,
}
