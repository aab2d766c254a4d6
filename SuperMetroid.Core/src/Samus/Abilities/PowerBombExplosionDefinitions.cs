/*
 * Holds the fixed tuning values for a power bomb explosion: the starting radius, the pre-explosion
 * speed and its slowing, the explosion acceleration, the phase and Crystal Flash radius limits,
 * and the oval radius tables.
 */
using System.Collections.Generic;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Abilities;

public static partial class PowerBombExplosionDefinitions
{
    public const int AfterglowFades = 31;
    public const int OvalHeightParts = 3;
    public const int OvalWidthParts = 4;

    /// <summary>
    /// The Crystal Flash afterglow calculation adds a radius's glow colour band to this minimum.
    /// </summary>
    internal const int CrystalFlashShortestAfterglowUpdates = 14;
    
    public static readonly PowerBombRadius InitialRadius =
        PowerBombRadius.FromWholePixels(4);

    public static readonly PowerBombRadius InitialPreExplosionSpeed =
        PowerBombRadius.FromWholePixels(48);

    public static readonly PowerBombRadius PreExplosionSlowing =
        PowerBombRadius.FromPixelFraction(1, 2);

    public static readonly PowerBombRadius ExplosionAcceleration =
        PowerBombRadius.FromPixelFraction(3, 16);

    /// <summary>
    /// Four entries in ascending order, ending at 0xff.
    /// </summary>
    public static IReadOnlyList<int> YellowOvalRadii { get; } =
    [
        0x92,
        0xc1,
        0xef,
        0xff,
    ];

    /// <summary>
    /// Seventeen entries rising from 128 to a cap of 255.
    /// </summary>
    public static IReadOnlyList<int> WhiteOvalRadii { get; } =
    [
        128,
        135,
        142,
        150,
        157,
        165,
        173,
        181,
        189,
        198,
        206,
        215,
        224,
        233,
        243,
        252,
        255,
    ];

    /// <summary>
    /// The white pre-explosion limit (146) is larger than the yellow explosion limit (134).
    /// </summary>
    public static readonly PowerBombRadius PreExplosionWhiteLimit =
        PowerBombRadius.FromWholePixels(146);

    public static readonly PowerBombRadius ExplosionYellowLimit =
        PowerBombRadius.FromWholePixels(134);

    public static readonly PowerBombRadius CrystalFlashRadiusLimit =
        PowerBombRadius.FromWholePixels(32);
}
