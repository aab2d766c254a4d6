using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core.Bosses.Kraid;

namespace SuperMetroid.AssetExtraction.Bosses;

/// <summary>The head frames Kraid's BG2 draws, and the keys their installed tilemaps go by.</summary>
internal static partial class KraidHeadTilemapFormat
{
    /// <summary>Closed to open, the order the mouth opens in; each frame once.</summary>
    internal static IReadOnlyList<KraidHeadFrame> HeadsByMouthStage { get; } =
        [KraidHeadFrame.Closed, KraidHeadFrame.Opening, KraidHeadFrame.Wider, KraidHeadFrame.Open];

    /// <summary>The frame's name in lower case with its words split by hyphens:
    /// "HeadMouthClosed" gives "head-mouth-closed".</summary>
    internal static string ImportKey(KraidHeadFrame frame) => InstalledArtworkNames.Hyphenated(frame.FrameName);
}
