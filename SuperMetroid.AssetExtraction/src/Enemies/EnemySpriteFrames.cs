using System.Runtime.InteropServices;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Collections.Concurrent;
namespace SuperMetroid.AssetExtraction.Enemies;
/// <summary>Slices installed spritemap compositions into renderer frames without retaining extraction source data.</summary>
internal static partial class EnemySpriteFrames {
    /// <summary>
    /// Keyed weakly by the source object, so a cached frame lives only as long as its parts object
    /// or backing array is reachable.
    /// </summary>
    private static readonly ConditionalWeakTable<object, ConcurrentDictionary<EnemySpriteFrameRange, SpriteFrame>> Frames = new();
    public static SpriteFrame Frame(EnemySpritemapParts parts, int baseTileIndex, int palette) {
        Ensure.NotNull(parts, nameof(parts));
        // The whole composition is keyed as start 0 and length parts.Count. The parts are copied
        // to an array only when the key is missing.
        return Frames.GetValue(parts, static _ => [])
            .GetOrAdd(new(0, parts.Count, baseTileIndex, palette), key => Compile(parts.ToArray(), key.Base, key.Palette));
    }
    public static SpriteFrame Frame(ReadOnlyMemory<SpritePart> parts, int baseTileIndex, int palette) {
        // Only array-backed memory can be cached, because the array is the weak-table key. Any
        // other backing throws.
        if (!MemoryMarshal.TryGetArray(parts, out var segment) || segment.Array is null)
            throw new ArgumentException("Enemy spritemap compositions are array-backed installed data.", nameof(parts));
        // Slices of one array share a table but get separate keys. A 3-part slice at offset 4 with
        // base 0x40 and palette 2 keys as (4, 3, 0x40, 2).
        return Frames.GetValue(segment.Array, static _ => [])
            .GetOrAdd(new(segment.Offset, segment.Count, baseTileIndex, palette), key => Compile(parts.Span, key.Base, key.Palette));
    }
    /// <summary>
    /// The frame a spritemap draws for an enemy: each part's character offset by the enemy's first
    /// character and its palette row combined with the enemy's, as the console adds the enemy's
    /// tile base and ORs in its palette bits.
    /// </summary>
    private static SpriteFrame Compile(ReadOnlySpan<SpritePart> parts, int baseTileIndex, int palette) {
        Ensure.BetweenInclusive(0, SpritePart.MaximumPalette, palette, nameof(palette));
        var frame = System.Collections.Immutable.ImmutableArray.CreateBuilder<SpriteFramePart>(parts.Length);
        foreach (SpritePart part in parts)
            frame.Add(part.ToFramePart(-baseTileIndex, SpritePartFrames.StandardSizes) with { Palette = part.Palette | palette });
        return new SpriteFrame("enemy spritemap", frame.MoveToImmutable());
    }
    internal static void __StateRegister(IStateGraphRegistry __registry) {
        if (!__registry.Begin(typeof(EnemySpriteFrames)))
            return;
        __registry.Name(typeof(EnemySpriteFrames), new StateGraphName("SuperMetroid.AssetExtraction.Enemies.EnemySpriteFrames"));
        // Registers the per-source dictionary type and marks the weak table itself as Unheld.
        __registry.ConcurrentDictionary<EnemySpriteFrameRange, SpriteFrame>();
        __registry.Unheld<ConditionalWeakTable<object, ConcurrentDictionary<EnemySpriteFrameRange, SpriteFrame>>>();
    }
}
