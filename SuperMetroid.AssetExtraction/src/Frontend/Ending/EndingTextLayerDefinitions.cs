/*
 * Holds fixed character-index offsets for the ending text layers and registers the class by name
 * with a state graph registry. When the registry's Begin returns false, the naming step is
 * skipped.
 */
namespace SuperMetroid.AssetExtraction.Frontend.Ending;

internal static partial class EndingTextLayerDefinitions
{
    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions))) return;
        __registry.Name(typeof(global::SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.Frontend.Ending.EndingTextLayerDefinitions"));
    }

    internal const int FontFirstCharacter = 0x000;
    internal const int SubtitleFirstCharacter = 0x080;
    internal const int TextWaitingFirstCharacter = 0x100;
    internal const int TextLogoFirstCharacter = 0x200;

    internal const int WaitingFirstCharacter = 0x000;
    internal const int LogoFirstCharacter = 0x000;

    /// <summary>
    /// 0x07F is the last index below SubtitleFirstCharacter (0x080), so it lies inside the range
    /// that starts at FontCharacter index 0x000.
    /// </summary>
    internal const int BlankGlyphCharacter = 0x07F;

    internal const int PostCreditsScreens = 2;
}
