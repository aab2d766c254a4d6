/*
 * Validates and copies the Samus spritemap tables once, then builds sprite frames on demand. The
 * constructor copies each definition's parts after a size check. It verifies that every non-null
 * id in the body-half, explosion and atmosphere tables names a definition, and precomputes which
 * body halves each definition draws. Lookups map a key to an optional id: an absent key throws, a
 * null id yields no frame, and a present id yields a frame built once and cached. PictureKey
 * merges the top and bottom compositions into one key, dropping the picture of any half that
 * neither composition draws.
 */
using System.IO;
using System.Collections.Concurrent;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;

namespace SuperMetroid.AssetExtraction.Samus;

/// <summary>Caches Samus's installed spritemap compositions.</summary>
public sealed partial class SamusSpritemapSources : IStateGraphNode {
  /// <summary>
  /// A definition with more parts than this, or with null parts, fails construction with
  /// InvalidDataException.
  /// </summary>
  private const int MaxParts = 128;

  internal readonly Dictionary<SamusSpritemapId, SamusSpritemapDefinition> definitions;
  internal readonly Dictionary<SamusBodyHalfFrame, SamusSpritemapId?> halves;
  internal readonly Dictionary<string, SamusSpritemapId?> explosion;
  internal readonly Dictionary<string, SamusSpritemapId?> atmosphere;
  readonly Dictionary<SamusSpritemapId, SamusBodyHalvesShown> halvesShown;
  /// <summary>
  /// Filled lazily by TryGetFrame and holds one frame per id, though GetOrAdd may run the factory
  /// more than once when threads race.
  /// </summary>
  readonly ConcurrentDictionary<SamusSpritemapId, SpriteFrame> frames = new();

  public SamusSpritemapSources(
    IReadOnlyDictionary<SamusSpritemapId, SamusSpritemapDefinition> definitions,
    IReadOnlyDictionary<SamusBodyHalfFrame, SamusSpritemapId?> halves,
    IReadOnlyDictionary<string, SamusSpritemapId?> explosion,
    IReadOnlyDictionary<string, SamusSpritemapId?> atmosphere
  ) {
    // The parts array is cloned, so later changes to the caller's array do not reach cached
    // frames.
    this.definitions = Ensure.NotNull(definitions, nameof(definitions)).ToDictionary(
      pair => pair.Key,
      pair => pair.Value is { Parts: { } parts } && parts.Length <= MaxParts
        ? new SamusSpritemapDefinition((SpritePart[])parts.Clone())
        : throw new InvalidDataException($"Samus spritemap {pair.Key.Name} has an invalid composition."));
    // Must run after definitions is assigned, because Referenced checks each id against it.
    this.halves = Referenced(Ensure.NotNull(halves, nameof(halves)));
    this.explosion = Referenced(Ensure.NotNull(explosion, nameof(explosion)));
    this.atmosphere = Referenced(Ensure.NotNull(atmosphere, nameof(atmosphere)));
    // Built eagerly for every definition, so Shows can index it for any id that passed Referenced.
    halvesShown = this.definitions.ToDictionary(pair => pair.Key, pair => HalvesShown(Frame(pair.Key, pair.Value)));
  }

  internal bool TryGetComposition(SamusBodyHalfFrame frame, out SamusSpritemapId composition) {
    // A frame missing from the table throws, while one mapped to null returns false with
    // composition left at default.
    if (!halves.TryGetValue(frame, out SamusSpritemapId? value))
      throw new InvalidDataException($"Samus {frame} is outside installed art.");
    composition = value ?? default;
    return value is not null;
  }

  internal SamusBodyPictureKey? PictureKey(SamusBodyComposition body, SamusBodyFramePictures pictures) {
    SamusSpritemapId? top = TryGetComposition(body.Top, out SamusSpritemapId composition) ? composition : null;
    // A null Bottom skips the lookup and leaves bottom null.
    SamusSpritemapId? bottom = body.Bottom is { } half && TryGetComposition(half, out SamusSpritemapId lower) ? lower : null;

    // A chest cover alone still produces a key.
    if (top is null && bottom is null && body.ChestCover is null)
      return null;

    // A picture is kept when either composition draws that half. For example, a top drawing only
    // Top plus a bottom drawing only Bottom keeps both pictures.
    bool showsTop = Shows(top, SamusBodyHalvesShown.Top) || Shows(bottom, SamusBodyHalvesShown.Top);
    bool showsBottom = Shows(top, SamusBodyHalvesShown.Bottom) || Shows(bottom, SamusBodyHalvesShown.Bottom);
    return new SamusBodyPictureKey(
      top,
      bottom,
      showsTop ? pictures.Top : null,
      showsBottom ? pictures.Bottom : null,
      body.ChestCover);
  }

  bool Shows(SamusSpritemapId? composition, SamusBodyHalvesShown half) {
    return composition is { } selected
      && (halvesShown[selected] == half || halvesShown[selected] == SamusBodyHalvesShown.Both);
  }

  internal bool Covers(SamusBodyHalfFrame frame) {
    return halves.ContainsKey(frame);
  }

  public bool TryGetFrame(
    SamusBodyHalfFrame halfFrame,
    [NotNullWhen(true)] out SpriteFrame? frame
  ) {
    // Unlike TryGetComposition, an unknown half frame is not an error here: GetValueOrDefault
    // gives null and the result is false.
    return TryGetFrame(halves.GetValueOrDefault(halfFrame), out frame);
  }

  public bool TryGetExplosionFrame(string name, [NotNullWhen(true)] out SpriteFrame? frame) {
    if (!explosion.TryGetValue(name, out SamusSpritemapId? composition))
      throw new InvalidDataException($"Samus's explosion has no frame {name}.");
    return TryGetFrame(composition, out frame);
  }

  public bool TryGetAtmosphereFrame(string name, [NotNullWhen(true)] out SpriteFrame? frame) {
    if (!atmosphere.TryGetValue(name, out SamusSpritemapId? composition))
      throw new InvalidDataException($"Samus's atmosphere has no frame {name}.");
    return TryGetFrame(composition, out frame);
  }

  bool TryGetFrame(SamusSpritemapId? composition, [NotNullWhen(true)] out SpriteFrame? frame) {
    if (composition is not { } selected) {
      frame = null;
      return false;
    }
    // The indexer cannot miss, since every non-null id reaching here passed Referenced.
    frame = frames.GetOrAdd(selected, selected => Frame(selected, definitions[selected]));
    return true;
  }

  Dictionary<TKey, SamusSpritemapId?> Referenced<TKey>(
    IReadOnlyDictionary<TKey, SamusSpritemapId?> references
  ) {
    foreach (SamusSpritemapId? composition in references.Values) {
      if (composition is { } selected && !definitions.ContainsKey(selected))
        throw new InvalidDataException($"Samus spritemap {selected.Name} is absent from installed art.");
    }
    return references.ToDictionary(pair => pair.Key, pair => pair.Value);
  }

  static SpriteFrame Frame(SamusSpritemapId composition, SamusSpritemapDefinition definition) {
    return new SpriteFrame(
      composition.Name,
      ImmutableCollectionsMarshal.AsImmutableArray(definition.Parts.Select(part => SpritePartFrames.Part(part, firstCharacter: 0)).ToArray()));
  }

  static SamusBodyHalvesShown HalvesShown(SpriteFrame frame) {
    bool top = false;
    bool bottom = false;
    foreach (SpriteFramePart part in frame.Parts) {
      // Part sizes are in pixels, split into 8x8 tiles. The character index steps 16 per row, so
      // tiles sit in a 16-wide grid.
      int width = part.Size.X / 8;
      int height = part.Size.Y / 8;
      for (int row = 0; row < height; row++) {
        for (int column = 0; column < width; column++) {
          int character = part.Character + row * 16 + column;
          // Only characters 0–31, the first two grid rows, are classified: columns 0–7 mark top
          // and 8–15 mark bottom. For example, character 7 with a 16x8 part covers 7 and 8, giving
          // Both.
          if (character >= 32)
            continue;
          if (Column(character) < 8)
            top = true;
          else
            bottom = true;
        }
      }
    }
    // Neither results when no tile of any part falls below character 32.
    return !top ? bottom ? SamusBodyHalvesShown.Bottom : SamusBodyHalvesShown.Neither
      : !bottom ? SamusBodyHalvesShown.Top
      : SamusBodyHalvesShown.Both;
  }

  static int Column(int character) {
    int column = character % 16;
    // Folds a negative remainder back into 0–15; for example, -3 becomes 13.
    return column >= 0 ? column : column + 16;
  }
}
