using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork;

/// <summary>
/// How one generated file becomes the destruction artwork a show consumes: its byte layout and its
/// actor placements carried together, a pairing checked once here at finding rather than scattered
/// through every consumer resolving actor art.
/// </summary>
public static partial class CeresDestructionArtworkFile
{
    /// <summary>
    /// Both streams must be non-null before either is read. A failing reveal layout leaves the
    /// destruction stream unread.
    /// </summary>
    public static CeresDestructionArtwork Read(Stream revealActorsJson, Stream destructionActorsJson)
    {
        Ensure.NotNull(revealActorsJson);
        Ensure.NotNull(destructionActorsJson);
        return new CeresDestructionArtwork(
            CeresRevealActorLayoutFile.Read(revealActorsJson),
            CeresDestructionActorLayoutFile.Read(destructionActorsJson));
    }
}
