/*
 * Lists the explosions played when Phantoon dies, as two groups. The opening group has five big
 * explosions, at the centre and then at the four diagonal corners. The repeated group has eight
 * explosions, mixing big and small ones around the body. Each entry pairs a room-pixel offset and
 * an animation with a third number.
 */
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Phantoon;

public static partial class PhantoonDeathExplosionDefinitions
{
    public const int PassCount = 3;

    /// <summary>
    /// The corner offsets lie 32 pixels out on both axes. The third value is 16 in each entry
    /// except the last, which has 32.
    /// </summary>
    internal static readonly PhantoonDeathExplosionDefinition[] Opening =
    [
        new(new Offset16<RoomPixels>(0, 0), DustExplosionAnimation.BigExplosion, 16),
        new(new Offset16<RoomPixels>(32, -32), DustExplosionAnimation.BigExplosion, 16),
        new(new Offset16<RoomPixels>(-32, 32), DustExplosionAnimation.BigExplosion, 16),
        new(new Offset16<RoomPixels>(-32, -32), DustExplosionAnimation.BigExplosion, 16),
        new(new Offset16<RoomPixels>(32, 32), DustExplosionAnimation.BigExplosion, 32)
    ];

    /// <summary>
    /// Big explosions sit at (-32, -8), (32, -8) and (0, 48), with small ones between them. Every
    /// entry here has a third value of 8.
    /// </summary>
    internal static readonly PhantoonDeathExplosionDefinition[] Repeated =
    [
        new(new Offset16<RoomPixels>(-32, -8), DustExplosionAnimation.BigExplosion, 8),
        new(new Offset16<RoomPixels>(0, 0), DustExplosionAnimation.SmallExplosion, 8),
        new(new Offset16<RoomPixels>(32, -8), DustExplosionAnimation.BigExplosion, 8),
        new(new Offset16<RoomPixels>(0, 0), DustExplosionAnimation.SmallExplosion, 8),
        new(new Offset16<RoomPixels>(0, 24), DustExplosionAnimation.SmallExplosion, 8),
        new(new Offset16<RoomPixels>(0, 48), DustExplosionAnimation.BigExplosion, 8),
        new(new Offset16<RoomPixels>(-24, 24), DustExplosionAnimation.SmallExplosion, 8),
        new(new Offset16<RoomPixels>(24, 24), DustExplosionAnimation.SmallExplosion, 8)
    ];
}
