
/*
 * Maps two WrittenPictureLayer values to the fixed string keys that the layer's JSON converter
 * reads and writes.
 */
namespace SuperMetroid.Core.Rooms.Artwork;

/// <summary>
/// Installed constant keys for <see cref="WrittenPictureLayer"/>.
/// </summary>
internal static partial class WrittenPictureLayerKeys
{
    /// <summary>
    /// Each key is a literal, so renaming a member does not change its written key unless this
    /// string is edited too.
    /// </summary>
    internal static InstalledKeys<WrittenPictureLayer> Installed { get; } =
        new(new Dictionary<WrittenPictureLayer, string>
        {
            [WrittenPictureLayer.WrittenOverRoom] = "WrittenOverRoom",
            [WrittenPictureLayer.FxOverlay] = "FxOverlay"
        });
}
