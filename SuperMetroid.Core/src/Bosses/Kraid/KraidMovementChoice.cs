namespace SuperMetroid.Core.Bosses.Kraid;

/// <summary>
/// One selected walk: the X to advance to and how many updates it takes.
/// </summary>
/// <param name="TargetX">Destination X position in raw screen coordinates.</param>
/// <param name="ThinkUpdates">Updates to advance before returning to another wait.</param>
public readonly partial record struct KraidMovementChoice(int TargetX, int ThinkUpdates);

/// <summary>
/// Selects walks from the rows Kraid can stand at.
/// </summary>
public static partial class KraidMovementChoices
{
    /// <summary>
    /// Gets the starting X position.
    /// </summary>
    internal static int StartingX => 352;

    /// <summary>
    /// Picks the walk for the row at the current position, falling back to the starting row
    /// when no row matches.
    /// </summary>
    /// <param name="position">Current X position.</param>
    /// <param name="random">Random value used to choose a walk.</param>
    public static KraidMovementChoice Select(int position, int random) =>
        (KraidMovementDefinitions.Rows.FirstOrDefault(destination => destination.X == position)
            ?? KraidMovementDefinitions.Starting).Walks.Choose(random);
}
