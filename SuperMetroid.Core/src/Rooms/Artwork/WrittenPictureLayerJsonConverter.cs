using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Reads and writes <see cref="WrittenPictureLayer"/> using its installed
/// constant key names.
/// </summary>
internal sealed partial class WrittenPictureLayerJsonConverter : InstalledKeyJsonConverter<WrittenPictureLayer>
{
    /// <summary>
    /// The JSON names are the strings listed in WrittenPictureLayerKeys.Installed.
    /// </summary>
    public WrittenPictureLayerJsonConverter()
        : base(WrittenPictureLayerKeys.Installed)
    {
    }
}
