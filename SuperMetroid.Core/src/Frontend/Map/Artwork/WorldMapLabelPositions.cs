/*
 * Holds where each Zebes area's label is drawn on the world map. The positions are fixed when the
 * object is built and looked up by area afterwards.
 */
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Frontend.Map.Artwork;

/// <summary>Installed world-map label origins, one for each Zebes area.</summary>
public sealed partial class WorldMapLabelPositions
{
    /// <summary>
    /// Maps each area to its origin. It is filled once in the constructor and only read afterwards.
    /// </summary>
    private readonly IdentityTable<ZebesArea, Offset16<ScreenPixels>> origins;

    /// <summary>
    /// Each area comes in as its own parameter, so none of the six can be missed or given twice.
    /// The table is built once and never changes.
    /// </summary>
    public WorldMapLabelPositions(
        Offset16<ScreenPixels> crateria,
        Offset16<ScreenPixels> brinstar,
        Offset16<ScreenPixels> norfair,
        Offset16<ScreenPixels> wreckedShip,
        Offset16<ScreenPixels> maridia,
        Offset16<ScreenPixels> tourian) =>
        origins = new(new Dictionary<ZebesArea, Offset16<ScreenPixels>>
        {
            [ZebesArea.Crateria] = crateria,
            [ZebesArea.Brinstar] = brinstar,
            [ZebesArea.Norfair] = norfair,
            [ZebesArea.WreckedShip] = wreckedShip,
            [ZebesArea.Maridia] = maridia,
            [ZebesArea.Tourian] = tourian,
        });

    /// <summary>Where the label of <paramref name="area"/> is drawn.</summary>
    public Offset16<ScreenPixels> Get(ZebesArea area) => origins[area];
}
