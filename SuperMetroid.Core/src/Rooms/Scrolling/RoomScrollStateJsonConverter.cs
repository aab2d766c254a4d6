/*
 * Serializes RoomScrollState through the base key converter, handing it the key table from
 * RoomScrollStateKeys.Installed.
 */
using System.Text.Json;
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Rooms.Scrolling;

internal sealed partial class RoomScrollStateJsonConverter : InstalledKeyJsonConverter<RoomScrollState>
{
    public RoomScrollStateJsonConverter()
        : base(RoomScrollStateKeys.Installed)
    {
    }
}
