namespace SuperMetroid.Core.Enemies.Corpses;

/// <summary>
/// The updates and rows a corpse's decay is measured in.
/// </summary>
internal static partial class CorpseRotScheduleDefinitions
{
    /// <summary>
    /// The updates between Samus first touching a corpse and its rot beginning.
    /// </summary>
    internal const int PreRotDelayUpdates = 16;

    /// <summary>
    /// Multiplies the row's index to delay rows from falling in succession.
    /// </summary>
    internal const int DelayUpdatesPerRow = 2;

    /// <summary>
    /// The rows a falling row moves down each update.
    /// </summary>
    internal const int FallPixelsPerUpdate = 2;

    /// <summary>
    /// The last updates of a row's delay in which it is already erased or moved.
    /// </summary>
    internal const int LeadInUpdates = 4;

    /// <summary>The fewest rows a corpse can rot with.</summary>
    internal const int FewestRows = 2;

    /// <summary>The rows above the last whose lead-in moves rather than erases them.</summary>
    internal const int RowsFallenPerMove = 1;

    /// <summary>The rows in one band of the picture.</summary>
    internal const int BandRows = 8;

    /// <summary>The rows of a band that land in the next band.</summary>
    internal const int BandRowsLandingInNextBand = 6;

    /// <summary>The rows that advance across a band together per update.</summary>
    internal const int RowsFallenAcrossBand = 3;

    /// <summary>The bottom rows that land nowhere.</summary>
    internal const int FootRowsLandingNowhere = 2;
}
