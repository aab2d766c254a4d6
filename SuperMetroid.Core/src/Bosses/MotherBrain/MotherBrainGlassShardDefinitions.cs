/*
 * Holds fixed tuning values for Mother Brain's glass shards: random sample fields, launch speeds,
 * gravity, centring values, screen and emitter coordinates, and the emitter X for each shard, plus
 * the sprite graphics the shards use.
 */
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal static partial class MotherBrainGlassShardDefinitions
{
    internal static readonly RandomSampleField LaunchAngle = RandomSampleField.OneOf(256);
    internal static readonly RandomSampleField ShardJitter = RandomSampleField.OneOf(16);
    internal static readonly RandomSampleField SparkleOffset = RandomSampleField.OneOf(32);
    internal const int LaunchAcrossSpeed = 1;
    internal const int LaunchDownSpeed = 4;
    internal static readonly SignedEightEight ShardGravity = SignedEightEight.FromPixelFraction(1, 8);
    /// <summary>
    /// Half of ShardJitter's 16, just as SparkleOffsetCentre is half of SparkleOffset's 32.
    /// </summary>
    internal const int ShardJitterCentre = 8;
    internal const int SparkleOffsetCentre = 16;
    internal const int TopScreenBottomY = 256;
    internal const int EmitterY = 32;
    /// <summary>
    /// Left's -40 and Centre's -16 lie left of Right's 8, and all three use EmitterY.
    /// </summary>
    internal static readonly IdentityTable<MotherBrainGlassShard, int> EmitterXs = new(
        new Dictionary<MotherBrainGlassShard, int>
        {
            [MotherBrainGlassShard.Right] = 8, [MotherBrainGlassShard.Left] = -40, [MotherBrainGlassShard.Centre] = -16,
        });

    /// <summary>
    /// Only the shading varies, and the owner is always the tank glass.
    /// </summary>
    internal static SpriteGraphics Graphics(PictureShading shading)
    {
        return new SpriteGraphics(SpawnedObjectOwner.MotherBrainTankGlass, shading);
    }
}
