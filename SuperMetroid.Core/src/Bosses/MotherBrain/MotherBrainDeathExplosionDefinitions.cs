/*
 * Holds seven fixed groups of four body-relative offsets and two firing intervals. Each
 * MotherBrainDeathExplosionGroup exposes its first two offsets as the smoky list and all four as
 * the mixed list, so the smoky phase uses half the points of each group.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Explosion groups of Mother Brain's collapse, fired at smoky and mixed intervals.</summary>
internal static partial class MotherBrainDeathExplosionDefinitions
{
    /// <summary>
    /// The smoky interval is 16 updates, twice the mixed interval of 8.
    /// </summary>
    internal const int SmokyIntervalUpdates = 16;
    internal const int MixedIntervalUpdates = 8;

    /// <summary>
    /// In every group the Y offsets increase from first to fourth. The smoky pair always has
    /// negative Y, and the fourth always has positive Y.
    /// </summary>
    internal static IReadOnlyList<MotherBrainDeathExplosionGroup> Groups { get; } =
    [
        new(new Offset16<RoomPixels>(10, -31), new Offset16<RoomPixels>(-20, -8),
            new Offset16<RoomPixels>(0, 23), new Offset16<RoomPixels>(30, 61)),
        new(new Offset16<RoomPixels>(20, -41), new Offset16<RoomPixels>(4, -22),
            new Offset16<RoomPixels>(-20, 3), new Offset16<RoomPixels>(-27, 57)),
        new(new Offset16<RoomPixels>(-2, -33), new Offset16<RoomPixels>(10, -10),
            new Offset16<RoomPixels>(-14, 16), new Offset16<RoomPixels>(6, 59)),
        new(new Offset16<RoomPixels>(4, -43), new Offset16<RoomPixels>(-12, -22),
            new Offset16<RoomPixels>(13, -2), new Offset16<RoomPixels>(-8, 52)),
        new(new Offset16<RoomPixels>(52, -34), new Offset16<RoomPixels>(-3, -15),
            new Offset16<RoomPixels>(12, 19), new Offset16<RoomPixels>(25, 44)),
        new(new Offset16<RoomPixels>(17, -55), new Offset16<RoomPixels>(30, -22),
            new Offset16<RoomPixels>(-3, -5), new Offset16<RoomPixels>(0, 40)),
        new(new Offset16<RoomPixels>(36, -37), new Offset16<RoomPixels>(-19, -15),
            new Offset16<RoomPixels>(-4, 13), new Offset16<RoomPixels>(29, 25))
    ];
}
