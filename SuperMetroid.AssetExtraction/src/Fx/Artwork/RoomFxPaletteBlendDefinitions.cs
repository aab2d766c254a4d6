using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Fx.Artwork;

/// <summary>Extraction-owned room-FX presentation, loaded from the reviewed JSON projection persisted by retail palette extraction.</summary>
public static partial class RoomFxPaletteBlendDefinitions
{
    /// <summary>
    /// Every authored blend must carry exactly three inks, and RoomFxBlendInks rejects any other
    /// length.
    /// </summary>
    public const int ColorCount = 3;
    public const string FileName = "room-fx-blend-palettes.json";
    public const int Version = 3;

}
