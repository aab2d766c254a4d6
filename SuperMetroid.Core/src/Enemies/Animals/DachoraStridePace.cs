namespace SuperMetroid.Core.Enemies.Animals;

/// <summary>
/// One Dachora stride expressed as a pace value per pose, in
/// <see cref="DachoraStride.Poses"/> order.
/// </summary>
internal sealed partial record DachoraStridePace(
    int FarLegBack, int FarLegPassing, int FarLegReaching,
    int NearLegBack, int NearLegPassing, int NearLegReaching);
