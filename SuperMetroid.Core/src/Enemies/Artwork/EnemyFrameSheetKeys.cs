using System.Collections.Frozen;

namespace SuperMetroid.Core.Enemies.Artwork;

/// <summary>
/// Each frame's sheet key: a frame's canonical name pascal-cased, and
/// <see cref="EnemyFrameId.PointAtOrigin"/>, which has no canonical name, under its own member name.
/// </summary>
internal static partial class EnemyFrameSheetKeys
{
    private static readonly FrozenDictionary<EnemyFrameId, string> Keys = Build();

    internal static string Of(EnemyFrameId frame) => Keys.TryGetValue(frame, out string? key) ?
        key : throw new ArgumentOutOfRangeException(nameof(frame), frame, "The frame is not installed.");

    private static FrozenDictionary<EnemyFrameId, string> Build()
    {
        // PointAtOrigin is seeded first, so a Names entry for it, or any repeated frame, makes Add
        // throw, and that throw fails the type's static initialization.
        Dictionary<EnemyFrameId, string> keys = new() { [EnemyFrameId.PointAtOrigin] = nameof(EnemyFrameId.PointAtOrigin) };
        foreach ((EnemyFrameId frame, string name) in EnemyFrameNameDefinitions.Names)
            keys.Add(frame, PascalCase(name));

        return keys.ToFrozenDictionary();
    }

    /// <summary>
    /// Splits on '_' and upper-cases each segment's first letter. "enemy_walk_1" gives
    /// "EnemyWalk1", and the empty segments of "a__b" drop out, giving "AB".
    /// </summary>
    internal static string PascalCase(string compositionName) =>
        string.Concat(compositionName.Split('_').Select(segment => segment.Length == 0 ?
            segment : char.ToUpperInvariant(segment[0]) + segment[1..]));
}
