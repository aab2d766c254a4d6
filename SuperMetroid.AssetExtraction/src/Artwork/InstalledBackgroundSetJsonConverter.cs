using SuperMetroid.Core;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>JSON converter for installed background sets, using building keys for bundle storage.</summary>
internal sealed partial class InstalledBackgroundSetJsonConverter : InstalledKeyJsonConverter<InstalledBackgroundSet>
{
    /// <summary>Creates the converter.</summary>
    public InstalledBackgroundSetJsonConverter() : base(InstalledBackgroundSetKeys.Installed)
    {
    }
}
