using System;
using System.Collections.Generic;
using System.IO;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>
/// The screen extents of a placed object at its small and its large size.
/// </summary>
public readonly partial record struct ScreenObjectSizes(Extent16<ScreenPixels> Small, Extent16<ScreenPixels> Large);

/// <summary>
/// Adds shade documents to a composed sprite sheet's manifest.
/// </summary>
internal static partial class ShadedSheets
{
    /// <summary>
    /// The sheet with the documents of the given shades added to its manifest's shades.
    /// </summary>
    /// <remarks>
    /// The sheet is returned unchanged when the shades yield no documents. A shade whose name
    /// the sheet already holds is not replaced; an <see cref="InvalidDataException"/> is thrown instead.
    /// </remarks>
    internal static ComposedSpriteSheet With(
        ComposedSpriteSheet sheet, IReadOnlyList<SheetShade> shades)
    {
        Ensure.NotNull(sheet);
        Ensure.NotNull(shades);
        Dictionary<string, SpriteSheetShadeDocument>? documents = SheetShade.Documents(shades);
        if (documents is null) { return sheet; }
        // The sheet's own shades are kept: a fresh shade may add to them but never replace
        // a document the sheet already carries.
        Dictionary<string, SpriteSheetShadeDocument> kept = new(
            sheet.Manifest.Shades ?? new(), StringComparer.Ordinal);
        foreach ((string name, SpriteSheetShadeDocument document) in documents)
        {
            // Names are matched ordinally, so names differing only in case count as different
            // shades. A clash aborts the whole merge, and since only the local copy was changed,
            // the input sheet keeps its manifest.
            if (!kept.TryAdd(name, document))
            {
                throw new InvalidDataException($"Sheet already has shade {name}.");
            }
        }
        // The input sheet and manifest stay as they were; callers get a new record holding the
        // merged shades.
        return sheet with { Manifest = sheet.Manifest with { Shades = kept } };
    }
}
