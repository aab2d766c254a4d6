using SuperMetroid.AssetExtraction.Cartridge;
using SuperMetroid.AssetExtraction.Frontend.Ending.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.Ending.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>The assets behind the ending art: where each floor scene's data lies in the ROM.</summary>
internal static partial class EndingArtworkSources
{
    /// <summary>
    /// The two assets a floor scene's art is read from.
    /// </summary>
    public static EndingFloorSources Floor(EndingFloorSceneId id) => id switch
    {
        EndingFloorSceneId.SideCloudEscape => new(0x98BCD6, 0x99D17E),
        EndingFloorSceneId.TopAndBottomCloudEscape => new(0x98ED4F, 0x99D65B),
        EndingFloorSceneId.PlanetExplosion => new(0x999101, 0x99D932),
        _ => throw new ArgumentOutOfRangeException(nameof(id))
    };

    /// <summary>The fragment each explosion picture references.</summary>
    public static int ObjectFragment(EndingExplosionPicture id) => id switch
    {
        EndingExplosionPicture.WideExplosion => 0x98B5C1,
        EndingExplosionPicture.ConcentricExplosion => 0x98B857,
        EndingExplosionPicture.Eclipse => 0x98BAED,
        EndingExplosionPicture.BurstGlow => 0x98BCCD,
        _ => throw new ArgumentOutOfRangeException(nameof(id))
    };
}
