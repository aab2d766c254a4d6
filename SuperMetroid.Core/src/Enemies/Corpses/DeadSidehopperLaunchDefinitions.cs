/*
 * Fixes the per-frame velocities for dead Sidehopper launches and the first hop, and the rising
 * and falling accelerations, all given as whole or fractional pixels. Launches holds four entries;
 * the second and third are equal, and the last is the largest on both axes (3 and −4 pixels per
 * frame). Of these values, only Launches is listed in the state-graph catalog.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Pixels/frame launch values and gravity used by dead Sidehoppers.
/// </summary>
public static partial class DeadSidehopperLaunchDefinitions
{
    /// <summary>
    /// The four launches a corpse may be given.
    /// </summary>
    public static IReadOnlyList<PixelVelocity<RoomPixels>> Launches { get; } =
    [
        new(SignedEightEight.FromPixelFraction(7, 4), -SignedEightEight.FromPixels(2)),
        new(SignedEightEight.FromPixelFraction(9, 8), -SignedEightEight.FromPixels(2)),
        new(SignedEightEight.FromPixelFraction(9, 8), -SignedEightEight.FromPixels(2)),
        new(SignedEightEight.FromPixels(3), -SignedEightEight.FromPixels(4)),
    ];
    /// <summary>
    /// 3/8 pixel per frame on X and 1 pixel on Y. Its Y sign is opposite to each launch's Y (−2 or
    /// −4).
    /// </summary>
    public static PixelVelocity<RoomPixels> FirstHop { get; } = new(SignedEightEight.FromPixelFraction(3, 8),
        SignedEightEight.FromPixels(1));

    /// <summary>Native creature upward acceleration of 1/8 pixel per frame.</summary>
    public static SignedEightEight RisingGravity { get; } = SignedEightEight.FromPixelFraction(1, 8);

    /// <summary>Native creature fall acceleration of 1/2 pixel per frame.</summary>
    public static SignedEightEight FallingGravity { get; } = SignedEightEight.FromPixelFraction(1, 2);

    /// <summary>
    /// Registers the type name and the PixelVelocity types that Launches needs, then catalogs the
    /// list itself.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DeadSidehopperLaunchDefinitions))) { return; }
        __registry.Name(typeof(DeadSidehopperLaunchDefinitions),
                        new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLaunchDefinitions"));
        // Launches is an IReadOnlyList of PixelVelocity, so both the element type and its sequence
        // shape are registered before the catalog entry refers to them.
        global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
        __registry.Sequence<global::SuperMetroid.Core.Spatial.PixelVelocity<global::SuperMetroid.Core.Spatial.RoomPixels>>();
        // The catalog has only Launches, so FirstHop and the two gravity values are not exposed
        // through it.
        __registry.Catalog(
            typeof(DeadSidehopperLaunchDefinitions),
            new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperLaunchDefinitions"),
            [
                new StateGraphCatalogMember("Launches", static () => Launches),
            ]);
    }

    /// <summary>
    /// Calling Mark during static initialization records this type with
    /// StateGraphCatalogInitializations when the class is first initialized.
    /// </summary>
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(DeadSidehopperLaunchDefinitions));
}
