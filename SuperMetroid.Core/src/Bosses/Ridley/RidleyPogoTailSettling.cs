namespace SuperMetroid.Core.Bosses.Ridley;

/// <summary>
/// What a settled pogo tail reports when choosing its next action:
/// <see cref="LinkMoves"/> keeps the tail pointing down, and
/// <see cref="RestsWhileFalling"/> advances the bounce toward the stab.
/// </summary>
[StateGraph]
internal readonly partial record struct RidleyPogoTailSettling(
    bool LinkMoves,
    bool RestsWhileFalling)
{
}
