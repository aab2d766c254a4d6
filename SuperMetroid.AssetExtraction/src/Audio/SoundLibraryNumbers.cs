/*
 * Maps each sound-effect library to a small integer and back, with one table as the source for the
 * reverse lookup and an ordered list. Decode and Number throw on any value outside that table.
 */
using System.Collections.Frozen;
using SuperMetroid.Core.Audio;

namespace SuperMetroid.AssetExtraction.Audio;

internal static partial class SoundLibraryNumbers
{
    private static readonly FrozenDictionary<SoundEffectLibrary, int> Numbers =
        new Dictionary<SoundEffectLibrary, int>
        {
            [SoundEffectLibrary.One] = 1,
            [SoundEffectLibrary.Two] = 2,
            [SoundEffectLibrary.Three] = 3
        }.ToFrozenDictionary();

    /// <summary>
    /// Reverse lookup built from Numbers, so each number must stay unique for it to map back to one
    /// library.
    /// </summary>
    private static readonly FrozenDictionary<int, SoundEffectLibrary> Libraries =
        Numbers.ToFrozenDictionary(entry => entry.Value, entry => entry.Key);

    /// <summary>
    /// Sorted by number, so the list reads One, Two, Three.
    /// </summary>
    internal static IReadOnlyList<SoundEffectLibrary> InNumberOrder { get; } =
        [.. Numbers.OrderBy(entry => entry.Value).Select(entry => entry.Key)];

    internal static SoundEffectLibrary Decode(int number)
    {
        // A number outside the table, such as 4, throws because it is treated as bad input data.
        return Libraries.TryGetValue(number, out SoundEffectLibrary library)
            ? library
            : throw new InvalidDataException($"Unknown sound library {number}.");
    }

    internal static int Number(SoundEffectLibrary library)
    {
        return Numbers.TryGetValue(library, out int number)
            ? number
            : throw new ArgumentOutOfRangeException(nameof(library), library, "Unknown sound-effect library.");
    }
}

internal sealed partial record SoundEffectSpan(long StartSample, long EndSample);
