/*
 * Looks up a falling path's definition in the shared path table and exposes its loop Y distance.
 */
namespace SuperMetroid.Core.Enemies.Choot;

internal static partial class ChootFalls
{
    internal static int LoopYDistance(ChootFallingPath fallingPath) =>
        Path(fallingPath).LoopYDistance;

    private static ChootFallingPathDefinition Path(ChootFallingPath fallingPath) =>
        ChootFallingPathDefinitions.Paths[fallingPath];
}
