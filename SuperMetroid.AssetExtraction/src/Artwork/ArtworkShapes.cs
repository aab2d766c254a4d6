using System.Security.Cryptography;

namespace SuperMetroid.AssetExtraction.Artwork;

/// <summary>Ink shades and per-row shades of one artwork sheet.</summary>
internal sealed partial record SheetShadeSet(IReadOnlyList<SheetShade> Inks, IReadOnlyList<SheetRowShade> Rows);

/// <summary>Identifies a sprite part by its first character.</summary>
public readonly partial record struct SmallObjectKey(SpritePart Part, int FirstCharacter);
