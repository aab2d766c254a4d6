/*
 * Lists the five gunship takeoff transfers in order. Validated needs a frame for each one and uses
 * this array's length as the exact frame count.
 */
using SuperMetroid.AssetExtraction.Artwork;

using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Enemies;

[StateGraph]
internal static partial class GunshipLiftoffTransferDefinitions
{
    internal static readonly GunshipLiftoffTransferDefinition[] Frames =
    [
        new(InstalledArtworkId.GunshipLiftoffFirstTiles),
        new(InstalledArtworkId.GunshipLiftoffSecondTiles),
        new(InstalledArtworkId.GunshipLiftoffThirdTiles),
        new(InstalledArtworkId.GunshipLiftoffFourthTiles),
        new(InstalledArtworkId.GunshipLiftoffFifthTiles)
    ];
}
