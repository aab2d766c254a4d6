/*
 * Carries the inputs the ending credits start from, and range-checks the clear time's hours and
 * minutes as they are set.
 */
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Frontend.Ending;

internal sealed partial record EndingCreditsSetup : IStateGraphNode
{
    public required int GameTimeHours
    {
        get;
        // Allows hours 0 through 99, so a value such as 100 is rejected.
        init => field = Ensure.BetweenInclusive(0, 99, value);
    }

    public required int GameTimeMinutes
    {
        get;
        // Allows minutes 0 through 59.
        init => field = Ensure.BetweenInclusive(0, 59, value);
    }

    public required EndingInventorySnapshot Inventory { get; init; }

    public required TextLanguage Language { get; init; }

    public required bool CrittersEscaped { get; init; }
}
