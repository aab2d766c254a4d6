using SuperMetroid.Core.Gameplay;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Runtime;

namespace SuperMetroid.Core.Frontend;

/// <summary>Gameplay runtime inputs after a frontend selection or resolved start option.</summary>
internal sealed partial record GameplayRuntimeStart
{
    /// <summary>What this gameplay presentation represents in the run lifecycle.</summary>
    public required GameplayRuntimePurpose Purpose { get; init; }

    /// <summary>
    /// All members are required, so a start cannot be built without assists, carryover, artwork and
    /// selection.
    /// </summary>
    public required GameplayAssists Assists { get; init; }

    public required GameplaySessionCarryover Carryover { get; init; }

    public required GameArtwork Artwork { get; init; }

    /// <summary>Selection details that belong to this launch.</summary>
    public required SelectedGameplayOptions Selected { get; init; }
}
