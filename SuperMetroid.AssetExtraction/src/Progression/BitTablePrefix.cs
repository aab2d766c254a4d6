using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Progression;

/// <summary>
/// A prefix of a bit table on disk: every bit up to the last set one is decided - the bits past
/// it are unwritten, which no save extracted so far distinguishes from clear. A table with no
/// bit set carries no bit order to decide by, so this respells as <c>null</c> on the values.
/// </summary>
public sealed partial record BitTablePrefix(
    [StateGraph(0)] int Decided,
    [StateGraph(1)] IReadOnlyList<int> Set);
