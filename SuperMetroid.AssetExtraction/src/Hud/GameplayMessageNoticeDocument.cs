using SuperMetroid.AssetExtraction.Artwork;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>
/// The installed gameplay notices: the border rows every notice is drawn between and each notice
/// under its message key.
/// </summary>
public sealed partial record GameplayMessageNoticeDocument
{
    public required int Version { get; init; }

    /// <summary>The top border row, then the bottom one, 32 tiles each.</summary>
    public required BackgroundTile[] Border { get; init; }

    public required Dictionary<string, GameplayMessageNotice> Notices { get; init; }
}
