using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Compiles decoded RGB5 palette rows into runtime colours with the same validation at each palette
/// boundary. Identity rows are looked up by the identity they declare, never assumed to follow the
/// file's own order.
/// </summary>
internal static partial class Rgb5Rows
{
    /// <summary>Compiles a single palette row, naming it if it is not exactly <paramref name="count"/> runtime colours.</summary>
    internal static RgbColor[] Compile(PaletteRgb5[] source, int count, string label)
    {
        // A null row and a row of the wrong length both fail under the caller's label; 15 colours
        // where 16 are asked for is rejected, never padded.
        if (source is null || source.Length != count)
        {
            throw new InvalidDataException($"{label} requires {count} RGB5 colors.");
        }

        var colors = new RgbColor[count];

        for (var color = 0; color < count; ++color)
        {
            PaletteRgb5 value = source[color];
            // The uint cast turns a negative channel into a huge value, so one comparison covers
            // both ends: -1 becomes 4294967295 and fails like 32 does.
            if (value is null || (uint)value.Red > 31 || (uint)value.Green > 31 || (uint)value.Blue > 31)
            {
                throw new InvalidDataException($"{label} color {color} requires RGB5 channels 0..31.");
            }

            colors[color] = value.ToRgbColor();
        }

        return colors;
    }

    /// <summary>
    /// Compiles a set of rows that are located by the name of what each one colours rather than by where
    /// a table places it. The set must be exactly the rows the caller can supply: name the whole table,
    /// never a guessed subset.
    /// </summary>
    internal static Dictionary<T, RgbColor[]> CompileKeyed<T>(
        Dictionary<string, PaletteRgb5[]> source,
        IReadOnlyList<T> identities,
        Func<T, string> key,
        int count,
        string label)
    {
        // Matching counts plus a found row for every identity means no row goes uncompiled,
        // provided the identities' keys are distinct.
        if (source is null || source.Count != identities.Count)
        {
            throw new InvalidDataException($"{label} requires {identities.Count} rows, each keyed by what it colours.");
        }

        // ToDictionary throws if the same identity appears twice in the list.
        return identities.ToDictionary(
            identity => identity,
            identity => source.TryGetValue(key(identity), out PaletteRgb5[]? rows)
                ? Compile(rows, count, $"{label} {key(identity)}")
                : throw new InvalidDataException($"{label} hold no row for {key(identity)}."));
    }

    /// <summary>
    /// Pairs each row with the key of the identity a table assigns to that row's place, so a boundary
    /// declared by place compiles its colours by meaning. An identity the table places twice fails
    /// rather than being dropped.
    /// </summary>
    internal static Dictionary<string, PaletteRgb5[]> KeyedInTableOrder<T>(
        IReadOnlyList<T> tableOrder,
        Func<T, string> key,
        Func<int, PaletteRgb5[]> row)
        => tableOrder.Select((identity, place) => KeyValuePair.Create(key(identity), row(place))).ToDictionary(StringComparer.Ordinal);
}
