using System.Collections.Frozen;
using System.Linq;

namespace SuperMetroid.Core.Samus.Poses;

internal static partial class SamusPoseMirror
{
    // Each pair is registered in both directions; poses without a partner mirror to themselves.
    private static readonly FrozenDictionary<SamusPoseId, SamusPoseId> Opposites = SamusPoseMirrorDefinitions.Pairs
        .SelectMany(pair => new[]
        {
            System.Collections.Generic.KeyValuePair.Create(pair.First, pair.Second),
            System.Collections.Generic.KeyValuePair.Create(pair.Second, pair.First)
        })
        .ToFrozenDictionary();

    /// <summary>
    /// Of(Of(p)) returns p for every pose, as long as no pose appears in more than one pair.
    /// </summary>
    internal static SamusPoseId Of(SamusPoseId pose) =>
        Opposites.TryGetValue(pose, out var opposite) ? opposite : pose;
}
