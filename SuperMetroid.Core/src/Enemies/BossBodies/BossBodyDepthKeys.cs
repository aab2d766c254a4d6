/*
 * Maps each boss body depth to the string key that BossBodyDepthJsonConverter uses to serialize
 * it.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.BossBodies;

internal static partial class BossBodyDepthKeys
{
    /// <summary>
    /// Each key spells its member's name, so a serialized depth reads as that name.
    /// </summary>
    internal static InstalledKeys<BossBodyDepth> Installed { get; } = new(
        new Dictionary<BossBodyDepth, string>
        {
            [BossBodyDepth.BehindSprites      ] = "BehindSprites",
            [BossBodyDepth.InFrontOfSprites   ] = "InFrontOfSprites",
        });
}
