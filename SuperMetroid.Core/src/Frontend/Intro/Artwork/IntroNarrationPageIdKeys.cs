/*
 * Maps six narration page ids to string keys that equal each enum member's own name, and wraps
 * that map in one shared InstalledKeys instance.
 */
namespace SuperMetroid.Core.Frontend.Intro.Artwork;

internal static partial class IntroNarrationPageIdKeys
{
    /// <summary>
    /// The static initializer builds this map once, and nameof keeps every key matching its enum
    /// member if that member is renamed.
    /// </summary>
    internal static InstalledKeys<IntroNarrationPageId> Installed { get; } = new
    (
        new Dictionary<IntroNarrationPageId, string>
        {
            [ IntroNarrationPageId.ZebesBattle        ] = nameof ( IntroNarrationPageId.ZebesBattle        ),
            [ IntroNarrationPageId.HatchedLarva       ] = nameof ( IntroNarrationPageId.HatchedLarva       ),
            [ IntroNarrationPageId.DeliveryToCeres    ] = nameof ( IntroNarrationPageId.DeliveryToCeres    ),
            [ IntroNarrationPageId.ScientistsFindings ] = nameof ( IntroNarrationPageId.ScientistsFindings ),
            [ IntroNarrationPageId.DistressSignal     ] = nameof ( IntroNarrationPageId.DistressSignal     ),
            [ IntroNarrationPageId.CeresUnderAttack   ] = nameof ( IntroNarrationPageId.CeresUnderAttack   )
        }
    );
}
