namespace SuperMetroid.Core.Enemies.Projectiles;

internal enum KraidRockSegment
{
    Forward,
    Mirrored,
    RisingRightPose,
    SharedPose,
    SpitRockShot
}
