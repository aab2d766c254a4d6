namespace SuperMetroid.Core;

/// <summary>
/// Runs of one value repeated, for spelling out definition tables without writing each entry.
/// </summary>
internal static partial class DefinitionRun
{
    /// <summary>
    /// The value <paramref name="count"/> times over, as a fresh array each call.
    /// </summary>
    internal static T[] Repeated<T>(T value, int count) => Enumerable.Repeat(value, count).ToArray();
}
