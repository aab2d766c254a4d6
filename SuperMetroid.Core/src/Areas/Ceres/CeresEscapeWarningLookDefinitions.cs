/*
 * Gives the Ceres escape warning its look, drawn from the escape artwork.
 */
using SuperMetroid.Core.Assets;

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresEscapeWarningLookDefinitions
{
    internal static EncounterLook WarningLook { get; } = new(EncounterArtwork.CeresEscape, "Warning");
}
