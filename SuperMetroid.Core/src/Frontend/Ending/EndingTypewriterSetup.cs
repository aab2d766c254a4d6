using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Ending;

/// <summary>
/// Inputs used to choose the ending artwork and build the authored inventory layout/text.
/// </summary>
internal sealed partial record EndingTypewriterSetup
{
    /// <summary>
    /// All three are required, so a setup cannot be built until the inventory, language and text
    /// are chosen.
    /// </summary>
    public required EndingInventorySnapshot Inventory { get; init; }
    public required TextLanguage Language { get; init; }
    public required EndingTypewriterText Text { get; init; }
}
