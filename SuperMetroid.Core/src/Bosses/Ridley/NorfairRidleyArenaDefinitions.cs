/*
 * Fixed room-pixel geometry and timings for Ridley's Norfair arena: spawn and entry points, the
 * movement box, flight and carry lines, claw and target reach boxes, pogo dust and quake, and the
 * death spot. The registrar passes the registry on to the three spatial value types used here.
 */
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Ridley;

internal static partial class NorfairRidleyArenaDefinitions
{
    internal const int CentreX = 128;
    internal const int PogoZoneTopY = 352;
    internal const int PogoHeightY = 288;
    internal const int PogoBounceQuakeUpdates = 4;
    internal static readonly Position16<RoomPixels> Spawn = new(96, 394);
    /// <summary>
    /// With MovementMaximum this gives x from 64 to 224 and y from 64 to 416, and Spawn at (96,
    /// 394) lies inside that range.
    /// </summary>
    internal static readonly Offset16<RoomPixels> MovementMinimum = new(64, 64);
    internal static readonly Offset16<RoomPixels> MovementMaximum = new(224, 416);

    internal static readonly Position16<RoomPixels> ArenaEntry = new(64, 256);

    internal const int FlightLineY = 256;
    internal const int SwoopStartY = 128;
    internal const int CarryHighLineY = 320;
    /// <summary>
    /// CarryHighLineY 320 less this 64-pixel lift gives 256, the same value as FlightLineY.
    /// </summary>
    internal const int CarryLift = 64;
    internal const int CarryReleaseY = 224;

    // A flight target closer than this has been reached.
    internal static readonly Extent16<RoomPixels> FlightTargetReach = new(8, 8);
    internal static readonly Extent16<RoomPixels> PogoClawReach = new(4, 4);
    /// <summary>
    /// Taller than it is wide, at 8 pixels in x by 12 in y, against 4 by 4 for the pogo claw.
    /// </summary>
    internal static readonly Extent16<RoomPixels> LungeClawReach = new(8, 12);
    internal static readonly Offset16<RoomPixels> LungeAimBesideSamus = new(16, -4);
    // Dust kicks below the tip of the claw.
    internal static readonly Offset16<RoomPixels> PogoDustBelowTip = new(0, 12);
    internal static readonly EarthquakeShake PogoBounceQuake =
        new(EarthquakeStrength.Medium, EarthquakeDirection.Vertical, EarthquakeReach.RoomBlocksAndScenery);
    internal const int DeathDrops = 16;
    internal static readonly Position16<RoomPixels> DeathSpot = new(128, 328);
    internal static readonly Extent16<RoomPixels> DeathSpotReach = new(4, 4);
    internal static readonly Position16<RoomPixels> DeathDropCorner = new(64, 320);

    [StateGraphRegistrar]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        Position16<RoomPixels>.__StateRegister(__registry);
        Offset16<RoomPixels>.__StateRegister(__registry);
        Extent16<RoomPixels>.__StateRegister(__registry);
    }
}
