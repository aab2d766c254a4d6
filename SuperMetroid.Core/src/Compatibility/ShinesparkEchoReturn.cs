namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// Where an echo of a charge stops walking while heading home. The placement routine indexes a
/// table of 256 radii, so the frames walked wrap round that table.
/// </summary>
public static partial class ShinesparkEchoReturn
{
    private const int PlacementRadii = 256;

    /// <summary>
    /// The index of the last table entry the placement routine reads for an echo that has walked
    /// for <paramref name="travelled"/> frames on its way home.
    /// </summary>
    /// <param name="travelled">The frames it has walked, at least zero.</param>
    public static int PlacementRadius(int travelled)
    {
        // Negative counts are refused rather than wrapped; 300 frames walked reads entry 44, and
        // 256 reads entry 0 again.
        return Ensure.AtLeastZero(travelled, nameof(travelled)) % PlacementRadii;
    }
}
