/*
 * Holds the fixed sizes and motion values for the corpse. There are 96 rot rows and a 16-row sand
 * heap, revealed 15 lines at 15 rot updates each. It also holds the fall speeds in 8.8 fixed point
 * and where the dust spawns.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Corpses;

internal static partial class DeadTorizoCorpseDefinitions
{
    internal const int RowCount = 96;

    internal const int SandRowCount = 16;

    internal const int SandLines = 15;
    internal const int RotUpdatesPerSandLine = 15;

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        // Returns early when the registry reports this type was already begun, so registration
        // happens once; it then registers the Position16 dependency.
        if (!__registry.Begin(typeof(DeadTorizoCorpseDefinitions))) return;
        __registry.Name(typeof(DeadTorizoCorpseDefinitions), new("SuperMetroid.Core.Enemies.Corpses.DeadTorizoCorpseDefinitions"));
        Position16<RoomPixels>.__StateRegister(__registry);
    }

    internal static SignedEightEight StartingFallSpeed { get; } = SignedEightEight.FromPixelFraction(1, 32);

    /// <summary>
    /// This is added to the fall speed on every rotting update.
    /// </summary>
    internal static SignedEightEight RotGravity { get; } = SignedEightEight.FromPixelFraction(1, 256);

    internal static readonly Position16<RoomPixels> DustOrigin = new(272, 188);
}
