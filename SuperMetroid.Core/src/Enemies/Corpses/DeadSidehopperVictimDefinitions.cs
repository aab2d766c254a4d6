/*
 * Fixes the room coordinates, half-heights and frame timings for the dead Sidehopper victim.
 * StartPosition sits on FloorY, and DrainUpdatesPerStage counts updates per drain stage. Only the
 * type name and Position16 are registered for the state graph, with no catalog.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// Fixed room coordinates, sizes and timings for the dead Sidehopper victim.
/// </summary>
internal static partial class DeadSidehopperVictimDefinitions
{
    internal const int FloorY = 0xb8;
    internal const int ActivationCameraX = 0x201;
    internal const int TerrainFromX = 0x220;
    internal const int LivingHalfHeight = 0x15;
    internal const int DrainedHalfHeight = 0xc;
    internal const int PostLandingPause = 0x41;
    internal const int DrainUpdatesPerStage = 8;

    /// <summary>
    /// Shares FloorY with the floor constant, so the victim starts at the floor's height and any
    /// change to FloorY moves the start with it.
    /// </summary>
    internal static readonly Position16<RoomPixels> StartPosition =
        new(0x1e8, FloorY);

    /// <summary>
    /// Registers Position16 because StartPosition has that type. None of the constants are
    /// cataloged.
    /// </summary>
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DeadSidehopperVictimDefinitions))) { return; }
        __registry.Name(typeof(DeadSidehopperVictimDefinitions),
                        new StateGraphName("SuperMetroid.Core.Enemies.Corpses.DeadSidehopperVictimDefinitions"));
        global::SuperMetroid.Core.Spatial.Position16<global::SuperMetroid.Core.Spatial.RoomPixels>.__StateRegister(__registry);
    }
}
