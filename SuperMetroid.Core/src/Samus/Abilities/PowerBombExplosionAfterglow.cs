/*
 * Turns the radius a Crystal Flash consumed into its afterglow length, which is a fixed shortest
 * count plus that radius's glow colour band.
 */
using System;
using global::SuperMetroid.Core;
using global::SuperMetroid.Core.Samus.Projectiles;

namespace SuperMetroid.Core.Samus.Abilities;

public static partial class PowerBombExplosionAfterglow
{
    public static int CrystalFlashAfterglowSteps(PowerBombRadius consumedRadius)
    {
        // Radii at or past CrystalFlashRadiusLimit (32 whole pixels) throw.
        if (!(consumedRadius < PowerBombExplosionDefinitions.CrystalFlashRadiusLimit))
        {
            throw new ArgumentOutOfRangeException(
                nameof(consumedRadius),
                "Crystal Flash consumes a radius below its expansion limit.");
        }

        return PowerBombExplosionDefinitions.CrystalFlashShortestAfterglowUpdates
            + consumedRadius.GlowColorBand;
    }
}
