/*
 * Holds constants for the motion of bouncing bombs: a right wall and floor position in pixels,
 * fixed-point speeds and accelerations, and an eight-step table of bounce accelerations.
 * Registration names the static class and catalogs only the table.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;
internal static partial class MotherBrainBombBounceDefinitions
{
    /// <summary>
    /// Pixel positions of the right wall and the floor.
    /// </summary>
    internal const int RightWallX = 240;
    internal const int FloorY = 208;

    /// <summary>
    /// 7/256 of a pixel, the smallest step in this class.
    /// </summary>
    internal static readonly SignedEightEight FallAcceleration = SignedEightEight.FromPixelFraction(7, 256);
    /// <summary>
    /// Horizontal launch speed of 7/8 of a pixel; the vertical launch speed on the next line is one
    /// whole pixel.
    /// </summary>
    internal static readonly SignedEightEight LaunchSpeedX = SignedEightEight.FromPixelFraction(7, 8);
    internal static readonly SignedEightEight LaunchSpeedY = SignedEightEight.FromPixels(1);
    /// <summary>
    /// Negative two pixels, opposite in sign to LaunchSpeedY.
    /// </summary>
    internal static readonly SignedEightEight BounceRise = SignedEightEight.FromPixels(-2);
    internal static readonly SignedEightEight FallDrag = SignedEightEight.FromPixelFraction(1, 128);
    internal static readonly SignedEightEight BounceSpeed = SignedEightEight.FromPixelFraction(7, 16);

    /// <summary>
    /// Eight entries, indexed 0 to 7. The steps grow from 1/16 to 1/8, 1/4 and 7/16, then rise by
    /// 4/16 each time, so 7/16 is followed by 11/16 and 23/16 is the largest.
    /// </summary>
    internal static readonly SignedEightEight[] BounceAccelerations =
    [
        SignedEightEight.FromPixelFraction(1, 16),
        SignedEightEight.FromPixelFraction(1, 8),
        SignedEightEight.FromPixelFraction(1, 4),
        SignedEightEight.FromPixelFraction(7, 16),
        SignedEightEight.FromPixelFraction(11, 16),
        SignedEightEight.FromPixelFraction(15, 16),
        SignedEightEight.FromPixelFraction(19, 16),
        SignedEightEight.FromPixelFraction(23, 16),
    ];

    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(MotherBrainBombBounceDefinitions));

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (! __registry.Begin(typeof(MotherBrainBombBounceDefinitions)))
        {
            return;
        }
        // Gives the static class its registry name, since no instance node exists for it.
        __registry.Name(typeof(MotherBrainBombBounceDefinitions), new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounceDefinitions"));
        __registry.Array<SuperMetroid.Core.Spatial.SignedEightEight>();
        __registry.Array<SuperMetroid.Core.Spatial.SignedEightEight>();
        // Catalogs BounceAccelerations through a getter; the scalar constants are not cataloged.
        __registry.Catalog(typeof(MotherBrainBombBounceDefinitions), new("SuperMetroid.Core.Bosses.MotherBrain.MotherBrainBombBounceDefinitions"), [new StateGraphCatalogMember("BounceAccelerations", () => BounceAccelerations)]);
    }
}
