/*
 * Installs one colour row per identity from the given dictionary, checking that the dictionary
 * covers exactly those identities, then answers colour lookups by identity and colour index.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// Rows of colours kept under keys, one row for each of a fixed set of identities.
/// </summary>
internal sealed partial class InstalledKeyedColourRows<T>
   where T : notnull
{
   private readonly Dictionary<T, InstalledColourRows> rows;


   internal InstalledKeyedColourRows(IReadOnlyDictionary<T, RgbColor[]> rows, IReadOnlyCollection<T> identities, int coloursPerRow, string label)
   {
      Ensure.NotNull(rows);
      Ensure.NotNull(identities);
      // With the lookup below failing on any missing identity, equal counts rule out a row kept
      // under a key outside the identities; duplicate identities make ToDictionary throw.
      if (rows.Count != identities.Count)
         throw new InvalidDataException($"{label} requires one row for each of its {identities.Count} identities.");
      this.rows = identities.ToDictionary(identity => identity, identity =>
         rows.TryGetValue(identity, out RgbColor[]? provided)
            ? new InstalledColourRows(provided, coloursPerRow, $"{label} {identity}")
            : throw new InvalidDataException($"{label} holds no row for {identity}."));
   }


   /// <summary>
   /// An unknown identity throws, and the colour index is passed on to that identity's row.
   /// </summary>
   internal RgbColor Colour(T identity, int colour) =>
      rows.TryGetValue(identity, out InstalledColourRows? installed)
         ? installed.Colour(colour)
         : throw new ArgumentOutOfRangeException(nameof(identity), identity, "The installed rows hold no such identity.");
}
