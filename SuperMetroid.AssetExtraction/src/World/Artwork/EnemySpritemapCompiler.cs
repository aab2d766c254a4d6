using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Enemies;
using SuperMetroid.AssetExtraction.Enemies.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.World.Artwork;

static partial class EnemySpritemapCompiler {
  internal const int MaximumParts = 128;
  internal const int TileColumns = 16;
  internal const int TileRows = 32;

  /// <summary>
  /// One authored composition becomes exactly the parts its named frame
  /// draws. Hitboxes, damage, collision, and the poses native
  /// instructions describe remain absent.
  /// </summary>
  internal static SpritePart[] CompileParts(SpriteVisualPart[] visual, string frameName) {
    // More than 128 parts cannot fit the OAM table, so the frame is rejected before any part is
    // built.
    if (visual.Length > MaximumParts) throw new InvalidDataException(
        $"Enemy composition {frameName} exceeds OAM part capacity.");
    SpritePart[] parts = new SpritePart[visual.Length];
    for (int index = 0; index < parts.Length; index++) {
      var part = visual[index];
      // Horizontal offsets span a signed 9-bit range and vertical offsets a signed 8-bit one, and
      // size is 8 or 16. A null palette fails its range test, which keeps the later non-null
      // assertion sound.
      if (part is null || part.OffsetX is < -256 or > 255 || part.OffsetY is < -128 or > 127
        || part.Size is not (8 or TileColumns) || part.Palette is not (>= 0 and <= 7)
        || part.TileColumn is < 0 or >= TileColumns
        || part.TileRow is < 0 or >= TileRows)
        throw new InvalidDataException(
            $"Enemy composition {frameName} part {index} has invalid visual fields.");
      var flip = part.FlipX ? PictureFlip.Horizontal : PictureFlip.None;
      if (part.FlipY) flip |= PictureFlip.Vertical;
      // Tiles are numbered row by row, 16 per row: row 3, column 5 gives tile 53, and the largest
      // index is 31 × 16 + 15 = 511. A size of 16 sets the large flag.
      parts[index] = SpritePart.Create(Offset16<ScreenPixels>.Of(
          part.OffsetX, part.OffsetY), part.Size == TileColumns, part.TileRow * TileColumns + part.TileColumn,
        part.Palette!.Value, part.Depth, flip);
    }
    return parts;
  }
}

static partial class EnemySpritemapComposedFrames {
  /// <summary>Every named frame that the extended-frame document does not hold, in the order
  /// <see cref="EnemyFrameId"/> declares them.</summary>
  internal static IReadOnlyCollection<EnemyFrameId> Frames { get; } =
    [.. EnemyFrameNameDefinitions.Names.Keys.Order().Except(EnemyExtendedFrameDefinitions.Frames.Select(static frame => frame.Frame))];
}

/// <summary>
/// Authored layouts are portability data, not native ROM records: this
/// file binds no room address, pixel location, compression, or hitbox.
/// </summary>
static partial class EnemySpritemapDefinitions {
  internal const string FileName = "enemy-compositions.json";
  internal static EnemySpritemapFrameList Frames { get; } = new();
}

/// <summary>
/// A composition is authored visual data and nothing else: no native
/// record, pixel location, hitbox, or damage is written here.
/// </summary>
public sealed partial record EnemySpritemapDocument {
  /// <summary>Matched to the composition catalogue structure.</summary>
  public required int Version { get; init; }

  /// <summary>Composed parts per named frame identity, in OAM draw order.</summary>
  public required Dictionary<string, SpriteVisualPart[]> Frames { get; init; }

  /// <summary>Existing frame identities to named replacements.</summary>
  public Dictionary<string, string> DisplayFrames { get; init; }
}

public static partial class EnemySpritemapDocuments {
  /// <summary>
  /// Parses and validates composed frames. Every named frame must be
  /// present and every named frame needs a display binding.
  /// </summary>
  public static EnemySpritemapCatalog Load(Stream json) {
    Ensure.NotNull(json, nameof(json));
    // Property names are camel case, and any unknown JSON member fails the read.
    var document = JsonAssetDocument.Read<EnemySpritemapDocument>(json, new System.Text.Json.JsonSerializerOptions {
      PropertyNamingPolicy = System.Text.Json.JsonNamingPolicy.CamelCase,
      UnmappedMemberHandling = System.Text.Json.Serialization.JsonUnmappedMemberHandling.Disallow
    }, "enemy composition");
    var names = EnemySpritemapDefinitions.Frames;
    // Only version 70 is accepted. An equal count plus the per-name lookup below means the keys
    // match the named frames exactly.
    if (document.Version != 70 || document.Frames is null ||
        document.Frames.Count != names.Count)
      throw new InvalidDataException("Enemy compositions require the current version and every named frame.");
    var parsed = new Dictionary<EnemyFrameId, EnemySpritemapParts>();
    foreach (var name in names) {
      if (!document.Frames.TryGetValue(name.Name, out var visual)
        || visual is null || visual.Length > EnemySpritemapCompiler.MaximumParts)
        throw new InvalidDataException($"Enemy composition {name.Name} is missing or exceeds OAM capacity.");
      // CompileParts returns a new array, so nothing else holds the one handed over.
      var parts = EnemySpritemapParts.FromOwnedArray(EnemySpritemapCompiler.CompileParts(visual, name.Name));
      if (!parsed.TryAdd(name.Frame, parts))
        throw new InvalidDataException($"Enemy composition {name.Name} repeats a visual identity.");
    }

    // Display bindings are checked only after every frame compiles. A missing DisplayFrames object
    // is rejected there.
    return new EnemySpritemapCatalog(parsed, EnemyFrameBindingRules.Ordinary(document.DisplayFrames));
  }
}
