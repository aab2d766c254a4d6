/*
 * Holds a named sprite image whose pixels come from a decode callback, then indexes the decoded
 * colours. The constructor checks the name, colours, callback and a non-zero size, and keeps the
 * shades and backdrop. It wraps decoding in a Lazy, so the callback runs only when pixels,
 * regions, blending, colour keys, a key or a place are first read. Decoding checks array lengths
 * and regions, then gives each distinct colour key a place in first-seen pixel order, with the
 * backdrop added last. The rest writes, reads, visits and registers the image and its decoded form
 * for a state graph, writing fields in the order the reading constructor reads them.
 */
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Assets;

public sealed partial class SpriteImage : IStateGraphNode {
    /// <summary>
    /// Decoded result that Decoded builds once from the callback's output; every pixel-level member
    /// reads it.
    /// </summary>
    private readonly Lazy<DecodedImage> content;

    public SpriteImage(
        string name,
        Extent16<ImagePixels> size,
        PictureColours colours,
        Func<SpriteImagePixels> decode
    ) {
        Ensure.NotNull(colours);
        ArgumentException.ThrowIfNullOrEmpty(name);
        Ensure.NotNull(decode);
        // Rejecting a zero in either dimension means the pixel count that Decoded checks against
        // is at least 1.
        if (size.X == 0 || size.Y == 0) {
            throw new ArgumentException($"Sprite image {name} has no pixels.", nameof(size));
        }
        Name = name;
        Size = size;
        Shades = Ensure.NotNull(colours.Shades);
        Backdrop = colours.Backdrop;
        // Only the callback is deferred, and its output is checked against Size when the lazy
        // value is first created, so a bad callback throws at first pixel access, not here.
        content = new(() => Decoded(decode()));
    }

    /// <summary>
    /// Checks the decoded arrays against Size and builds the colour-key list and the key-to-place
    /// map. Example: pixels red/region 0, transparent, red/region 1 and red/region 0 give keys
    /// [red/0, red/1] with places 0 and 1, and a blue backdrop then gets place 2.
    /// </summary>
    private DecodedImage Decoded(SpriteImagePixels decoded) {
        Ensure.NotNull(decoded);
        // A 16 by 32 image, for example, needs exactly 512 entries in the pixel array and in each
        // present per-pixel array.
        int pixels = Size.X * Size.Y;
        Ensure.LengthEqual(decoded.Pixels, pixels);
        int[]? regions = decoded.RecolourRegions;
        if (regions is not null) {
            Ensure.LengthEqual(regions, pixels);
            // Negative regions are rejected. Null regions mean every pixel is read as region 0 by
            // the lookups below.
            if (regions.Any(r => r < 0)) {
                throw new ArgumentException(
                    $"Sprite image {Name} has a pixel in a negative recolour region.",
                    nameof(decoded));
            }
        }
        bool[]? blending = decoded.Blending;
        if (blending is not null) {
            Ensure.LengthEqual(blending, pixels);
        }
        // places maps each key to its index in keys, and Add keeps the two in step.
        Dictionary<ColourKey, int> places = [];
        ImmutableArray<ColourKey>.Builder keys = ImmutableArray.CreateBuilder<ColourKey>();
        // Caches the full RGBA value plus region against a place, so repeated pixels skip building
        // a key.
        ColourKeyPlaces byColour = new();
        for (int pixel = 0; pixel < pixels; pixel++) {
            RgbaPixel value = decoded.Pixels[pixel];
            int region = regions?[pixel] ?? 0;
            // Fully transparent pixels get no key, and a pixel whose RGBA value and region were
            // already seen is skipped.
            if (value.A == 0 || byColour.TryGet(value, region, out _)) {
                continue;
            }
            // The key drops alpha, so two pixels that differ only in a non-zero alpha share one
            // key and place while still getting separate cache entries.
            ColourKey key = KeyAt(decoded, pixel);
            Add(key, places, keys);
            byColour.Set(value, region, places[key]);
        }
        // The backdrop goes in after all pixel keys. If a pixel already produced an equal key, it
        // keeps that earlier place and is not added twice.
        ColourKey? backdrop = Backdrop;
        if (backdrop is ColourKey colour) {
            Add(colour, places, keys);
        }
        return new(decoded, keys.ToImmutable(), places);
    }

    /// <summary>
    /// Builds the key from RGB and the pixel's region, or region 0 when no regions exist. Alpha is
    /// ignored, so a transparent pixel also yields a key.
    /// </summary>
    private static ColourKey KeyAt(SpriteImagePixels decoded, int pixel) {
        RgbaPixel value = decoded.Pixels[pixel];
        return new ColourKey(new RgbColor(value.R, value.G, value.B), decoded.RecolourRegions?[pixel] ?? 0);
    }

    private static void Add(
        ColourKey key,
        Dictionary<ColourKey, int> places,
        ImmutableArray<ColourKey>.Builder keys
    ) {
        // TryAdd fails on a duplicate, so keys gets no second entry and each place stays equal to
        // the key's index in keys.
        if (places.TryAdd(key, keys.Count)) {
            keys.Add(key);
        }
    }

    public string Name { get; }

    public Extent16<ImagePixels> Size { get; }

    /// <summary>
    /// Reading this forces decoding on first access.
    /// </summary>
    public ReadOnlySpan<RgbaPixel> Pixels => content.Value.Source.Pixels;

    /// Per-pixel recolour regions (length Size.X * Size.Y), or empty when the
    /// whole image has a single recolour region.
    public ReadOnlySpan<int> RecolourRegions => content.Value.Source.RecolourRegions;

    /// Per-pixel rendering blend flags (length Size.X * Size.Y), or empty when
    /// no per-pixel blending choice is recorded for this image.
    public ReadOnlySpan<bool> Blending => content.Value.Source.Blending;

    /// The distinct colour keys of this image's visible colours, in pixel order,
    /// followed by the backdrop's key.
    public ImmutableArray<ColourKey> ColourKeys => content.Value.Keys;

    /// The image-local colour key of the visible pixel at this flat pixel index.
    public ColourKey KeyAt(int pixel) {
        // Forces decoding before the range check, so the upper bound is the decoded pixel count. A
        // transparent pixel still gets a key here, which TryGetPlace may not find.
        DecodedImage decoded = content.Value;
        Ensure.AtLeastZero(pixel);
        ArgumentOutOfRangeException.ThrowIfGreaterThanOrEqual(pixel, decoded.Source.Pixels.Length);
        return KeyAt(decoded.Source, pixel);
    }

    /// Store place of a colour key in this image, or false when the image has
    /// no such key.
    public bool TryGetPlace(ColourKey key, out int place)
        => content.Value.Places.TryGetValue(key, out place);

    public ColourKey? Backdrop { get; }

    /// Whether this image has a backdrop colour key.
    public bool TryGetBackdrop(out ColourKey backdrop) {
        // With no backdrop, the out value is the default ColourKey and the result is false.
        backdrop = Backdrop.GetValueOrDefault();
        return Backdrop is not null;
    }

    public ImmutableDictionary<PictureShade, PictureRecolouring> Shades { get; }

    public PictureRecolouring Shade(PictureShade shade) {
        // A shade missing from Shades throws InvalidDataException naming the image and the shade's
        // key.
        if (!Shades.TryGetValue(shade, out var recolouring)) {
            throw new InvalidDataException($"Image {Name} was not pre-coloured in shade {shade.Key}.");
        }
        return recolouring;
    }

    public override string ToString() => $"{Name} ({Size.X}x{Size.Y})";

    /// <summary>
    /// Restores an image from a state graph, reading content, Name, Size, Backdrop and Shades in
    /// the order the own-field writer emits them; the two orders must stay matched.
    /// </summary>
    [SetsRequiredMembers]
    private SpriteImage(IStateGraphReader __reader, StateGraphRestore __restore) {
        __reader.Created(this);
        __reader.Fields(5);
        __reader.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_0);
        this.content = __reader.Read<global::System.Lazy<SpriteImage.DecodedImage>>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_1);
        this.Name = __reader.Read<global::System.String>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_2);
        this.Size = __reader.Read<global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.ImagePixels>>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_3);
        this.Backdrop = __reader.Read<global::SuperMetroid.Core.Assets.ColourKey?>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_4);
        this.Shades = __reader.Read<global::System.Collections.Immutable.ImmutableDictionary<global::SuperMetroid.Core.Assets.PictureShade, global::SuperMetroid.Core.Assets.PictureRecolouring>>();
    }

    void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

    internal static void __StateRegister(IStateGraphRegistry __registry) {
        // When Begin returns false, registration ends here and the types below are not registered.
        if (!__registry.Begin(typeof(SpriteImage))) return;
        // Registers how to write an image (restore order), create it (reading constructor) and
        // visit it.
        __registry.Node(new StateGraphName("SuperMetroid.Core.Assets.SpriteImage", System.Array.Empty<System.Type>()), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImage(__writer), static __reader => new SpriteImage(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_SpriteImage(__visitor), null);
        // Registers the types the fields hold: the lazy decoded image, the size, the shade
        // dictionary and DecodedImage itself.
        __registry.Lazy<global::SuperMetroid.Core.Assets.SpriteImage.DecodedImage>();
        global::SuperMetroid.Core.Spatial.Extent16<global::SuperMetroid.Core.Spatial.ImagePixels>.__StateRegister(__registry);
        __registry.ImmutableDictionary<global::SuperMetroid.Core.Assets.PictureShade, global::SuperMetroid.Core.Assets.PictureRecolouring>();
        global::SuperMetroid.Core.Assets.SpriteImage.DecodedImage.__StateRegister(__registry);
    }

    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_0 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage", "content");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_1 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage", "Name");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_2 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage", "Size");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_3 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage", "Backdrop");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_4 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage", "Shades");

    private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImage(IStateGraphWriter __writer) => __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImage(__writer);

    /// <summary>
    /// Writes the five fields in the order the reading constructor reads them. Size goes through
    /// WriteValue and the others through Write.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImage(IStateGraphWriter __writer) {
        __writer.Fields(5);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_0);
        __writer.Write(this.content);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_1);
        __writer.Write(this.Name);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_2);
        __writer.WriteValue(this.Size);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_3);
        __writer.Write(this.Backdrop);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_4);
        __writer.Write(this.Shades);
    }

    /// <summary>
    /// Reports content, Name and Shades as children; Size and Backdrop are not visited.
    /// </summary>
    private void __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImage(IStateGraphVisitor __visitor) {
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_0, this.content);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_1, this.Name);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_4, this.Shades);
    }

    private void __StateVisit_SuperMetroid_Core_Assets_SpriteImage(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImage(__visitor);

    private sealed partial record DecodedImage(
        SpriteImagePixels Source,
        ImmutableArray<ColourKey> Keys,
        Dictionary<ColourKey, int> Places
    ) : IStateGraphNode {
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_0 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "Source");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_1 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "Keys");
        private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_2 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "Places");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_0 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "(Source)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_1 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "(Keys)");
        private static readonly StateGraphField __StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_2 = new StateGraphField("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", "(Places)");

        /// <summary>
        /// Writes Source, Keys and Places under their constructor-argument field names, then the
        /// own-field writer writes the same three values again under the member field names.
        /// </summary>
        private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(IStateGraphWriter __writer) {
            __writer.Fields(3);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_0);
            __writer.Write(this.Source);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_1);
            __writer.WriteValue(this.Keys);
            __writer.Field(__StateArgumentField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_2);
            __writer.Write(this.Places);
            __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(__writer);
        }

        private void __StateWriteOwn_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(IStateGraphWriter __writer) {
            __writer.Fields(3);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_0);
            __writer.Write(this.Source);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_1);
            __writer.WriteValue(this.Keys);
            __writer.Field(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_2);
            __writer.Write(this.Places);
        }

        /// <summary>
        /// Reports all three record members as children.
        /// </summary>
        private void __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(IStateGraphVisitor __visitor) {
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_0, this.Source);
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_1, this.Keys);
            __visitor.Child(__StateField_SuperMetroid_Core_Assets_SpriteImage_DecodedImage_2, this.Places);
        }

        private void __StateVisit_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(IStateGraphVisitor __visitor) => __StateVisitOwn_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(__visitor);

        void IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);

        internal static void __StateRegister(IStateGraphRegistry __registry) {
            // After Begin accepts the type, registers DecodedImage and the array and dictionary
            // types its Keys and Places use.
            if (!__registry.Begin(typeof(DecodedImage))) return;
            __registry.Node(new StateGraphName("SuperMetroid.Core.Assets.SpriteImage+DecodedImage", System.Array.Empty<System.Type>()), static (__writer, __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(__writer), static __reader => new DecodedImage(__reader, default), static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_SpriteImage_DecodedImage(__visitor), null);
            __registry.ImmutableArray<global::SuperMetroid.Core.Assets.ColourKey>();
            __registry.Dictionary<global::SuperMetroid.Core.Assets.ColourKey, int>();
        }
    }
}
