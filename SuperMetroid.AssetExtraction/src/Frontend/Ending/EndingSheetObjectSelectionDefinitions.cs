using SuperMetroid.AssetExtraction.Assets;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Frontend.Ending;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// Which object selection one ending sheet is chosen through.
internal static partial class EndingSheetObjectSelectionDefinitions
{
    private const byte EscapeObjectSelection = 2;
    private const byte CloudObjectSelection = 0xA3;
    private const byte RewardObjectSelection = 0;
    private const byte FallingRewardObjectSelection = 3;

    /// <summary>
    /// The suited and suitless reward sheets share one selection. Only these five
    /// sheets are listed here.
    /// </summary>
    private static readonly IReadOnlyDictionary<SpriteSheetId, byte> BySheet = new Dictionary<SpriteSheetId, byte>
    {
        [EndingSpriteSheets.Clouds] = CloudObjectSelection,
        [EndingSpriteSheets.Explosion] = EscapeObjectSelection,
        [SpriteSheetId.EndingSuitedRewardSprites] = RewardObjectSelection,
        [SpriteSheetId.EndingSuitlessRewardSprites] = RewardObjectSelection,
        [EndingSpriteSheets.FallingSamusAndLogo] = FallingRewardObjectSelection
    };

    internal static byte Of(SpriteSheetId sheet) => Ensure.Listed(BySheet, sheet, "sheet");
}
