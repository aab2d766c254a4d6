using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Frontend.Title;

/// <summary>The JSON shape of a title card, by its installed keys.</summary>
internal sealed partial class TitleCardJsonConverter : InstalledKeyJsonConverter<TitleCard>
{
    /// <summary>Creates the converter.</summary>
    public TitleCardJsonConverter() : base(TitleCardKeys.Installed)
    {
    }
}
