namespace SuperMetroid.AssetExtraction.CartridgeTables;

/// <summary>
/// Where the arm cannon cover pictures begin among the tile sources.
/// </summary>
internal static partial class ArmCannonTileSourceDefinitions
{
    /// <summary>
    /// Source of the first cover picture; later ones follow at 0x200 steps.
    /// </summary>
    internal const int FirstTileSource = 0x9A00;
}
