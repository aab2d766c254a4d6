/*
 * Reads Ceres flight artwork by combining a backdrop colour with actor placements parsed from a
 * JSON stream into one CeresFlightArtwork, which is exposed through Flight.
 */
using SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Areas.Ceres;

public partial class CeresFlightSourceArtwork
{
    private protected CeresFlightSourceArtwork(RgbColor backdrop, CeresFlightActorPlacements actors)
    {
        Flight = new CeresFlightArtwork(backdrop, actors);
    }

    public CeresFlightArtwork Flight { get; }

    /// <summary>
    /// Null-checks the stream before parsing it. Because the constructor is private protected, this
    /// is the public way to create an instance.
    /// </summary>
    public static CeresFlightSourceArtwork Read(RgbColor backdrop, Stream actorsJson)
    {
        return new CeresFlightSourceArtwork
        (
            backdrop,
            CeresFlightActorLayoutFile.Read(Ensure.NotNull(actorsJson, nameof(actorsJson)))
        );
    }
}
