/*
 * Holds the version number and file name for the Ceres flight palette JSON format. It also
 * registers the class's name with the state-graph registry, and it skips that registration when
 * Begin returns false.
 */
using System.Diagnostics.CodeAnalysis;
using System.Text.Json;
using System.Text.Json.Serialization;
using SuperMetroid.Core;
using SuperMetroid.Core.Frontend.CeresCinematics.Artwork;

namespace SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork
{
    public static partial class CeresFlightPaletteFormat
    {
        public const int Version = 1;
        public const string FileName = "ceres-flight-palette.json";

        internal static void __StateRegister(IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(CeresFlightPaletteFormat)))
                return;
            __registry.Name(typeof(CeresFlightPaletteFormat), new StateGraphName(
                "SuperMetroid.AssetExtraction.Frontend.CeresCinematics.Artwork.CeresFlightPaletteFormat",
                Array.Empty<Type>()));
        }
    }
}
