/*
 * An ordered recipe for recolouring a sprite image: substitution shades, fades between two nested
 * recipes, per-colour effects, and finally substitution shades laid over the effects. ColoursOf
 * runs the recipe once per picture and blend, starting from each colour key's own colour, and
 * caches the frozen result so later calls for that pair reuse it. KeyColours and Shown both read
 * from that cache. Equality and hashing compare the four lists element by element, and every With
 * method builds a new instance whose cache starts empty. The state graph code writes the four
 * lists, rebuilds instances from a reader, and catalogues Standard.
 */
namespace SuperMetroid.Core.Assets;

using System.Collections.Frozen;
using System.Collections.Immutable;
using System.Linq;
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;

using SuperMetroid.Core;

public sealed partial record PictureShading : IStateGraphNode
{
	/// <summary>
	/// All four lists are empty, so IsStandard holds and shading leaves every key at its own
	/// colour.
	/// </summary>
	public static PictureShading Standard { get; } =
		new([], []);

	/// <summary>
	/// Keyed first by blend, then by picture, so one instance can hold results for many pairs; the
	/// weak tables do not keep a blend or picture alive. It is created lazily in ColoursOf and left
	/// out of serialization, Equals and GetHashCode.
	/// </summary>
	[NonSerialized]
	private ConditionalWeakTable<IColourBlend,
		ConditionalWeakTable<SpriteImage, FrozenDictionary<ColourKey, RgbColor>>> coloured;

	public PictureShading(ImmutableArray<PictureShade> shades,
			ImmutableArray<ColourEffect> effects)
		: this(shades, effects, []) { }

	public PictureShading(ImmutableArray<PictureShade> shades,
			ImmutableArray<ColourEffect> effects,
			ImmutableArray<PictureShade> overEffects)
		: this(shades, [], effects, overEffects) { }

	/// <summary>
	/// Turns any default ImmutableArray into an empty one, since IsEmpty, Add and foreach fail on a
	/// default array; the shorter constructors reach here with [] for the lists they omit.
	/// </summary>
	public PictureShading(ImmutableArray<PictureShade> shades, ImmutableArray<PictureShadeFade> fades, ImmutableArray<ColourEffect> effects, ImmutableArray<PictureShade> overEffects)
	{
		Shades = shades.IsDefault ? [] : shades;
		Fades = fades.IsDefault ? [] : fades;
		Effects = effects.IsDefault ? [] : effects;
		OverEffects = overEffects.IsDefault ? [] : overEffects;
	}

	public static PictureShading Shaded(PictureShade shade) =>
		new(ImmutableArray.Create(shade), []);

	public ImmutableArray<PictureShade> Shades { get; }
	internal ImmutableArray<PictureShadeFade> Fades { get; }
	public ImmutableArray<ColourEffect> Effects { get; }
	internal ImmutableArray<PictureShade> OverEffects { get; }

	/// <summary>
	/// Compares list contents, not array identity, and ignores the cache, so two separately built
	/// shadings with equal lists are equal and hash alike.
	/// </summary>
	public bool Equals(PictureShading? other) =>
		other is not null &&
		Shades.SequenceEqual(other.Shades) &&
		Fades.SequenceEqual(other.Fades) &&
		Effects.SequenceEqual(other.Effects) &&
		OverEffects.SequenceEqual(other.OverEffects);

	public override int GetHashCode()
	{
		var code = new HashCode();
		foreach (var shade in Shades) code.Add(shade);
		foreach (var fade in Fades) code.Add(fade);
		foreach (var effect in Effects) code.Add(effect);
		foreach (var shade in OverEffects) code.Add(shade);
		return code.ToHashCode();
	}

	public bool IsStandard =>
		Shades.IsEmpty && Fades.IsEmpty && Effects.IsEmpty && OverEffects.IsEmpty;

	public PictureShading With(PictureShade shade) =>
		new(Shades.Add(shade), Fades, Effects, OverEffects);

	public PictureShading With(PictureShadeFade fade) =>
		new(Shades, Fades.Add(Ensure.NotNull(fade)), Effects, OverEffects);

	public PictureShading With(ColourEffect effect) =>
		new(Shades, Fades, Effects.Add(Ensure.NotNull(effect)), OverEffects);

	public PictureShading OverEffect(PictureShade shade) =>
		new(Shades, Fades, Effects, OverEffects.Add(shade));

	/// <summary>
	/// Returns one colour per key, in the order of picture.ColourKeys.
	/// </summary>
	public RgbColor[] KeyColours(SpriteImage picture, IColourBlend blend)
	{
		var coloured = ColoursOf(picture, blend);
		return picture.ColourKeys.Select(key => coloured[key]).ToArray();
	}

	public FrozenDictionary<ColourKey, RgbColor> ColoursOf(
		SpriteImage picture, IColourBlend blend)
	{
		Ensure.NotNull(picture);
		Ensure.NotNull(blend);
		// Finds or adds the blend's table first, then the picture's entry; Colour runs only when
		// this pair has no entry yet, so a repeated call returns the same frozen dictionary.
		return (coloured ??= new())
			.GetValue(blend, _ => new())
			.GetValue(picture, shaded => Colour(shaded, blend));
	}

	private FrozenDictionary<ColourKey, RgbColor>
		Colour(SpriteImage picture, IColourBlend blend)
	{
		// ToDictionary throws on a duplicate key, so picture.ColourKeys must hold each key once.
		var colours = picture.ColourKeys
			.ToDictionary(key => key, key => key.Colour);
		ApplyOver(picture, colours, blend);
		return colours.ToFrozenDictionary();
	}

	public void KeyColours(SpriteImage picture,
		Span<RgbColor> shown, IColourBlend blend)
	{
		var coloured = ColoursOf(picture, blend);
		var keys = picture.ColourKeys;
		// The span must have exactly one slot per key, and this check runs before any slot is
		// written.
		Ensure.LengthEqual(shown, keys.Length);
		var index = 0;
		foreach (var key in keys) shown[index++] = coloured[key];
	}

	/// <summary>
	/// Order matters: shades, then fades, then effects, then over-effects, each working on the
	/// colours left by the steps before. For example, a substitution in OverEffects fixes its
	/// colour after every effect has run, while the same substitution in Shades would still be
	/// changed by the effects.
	/// </summary>
	internal void ApplyOver(SpriteImage picture,
		Dictionary<ColourKey, RgbColor> shown, IColourBlend blend)
	{
		Ensure.NotNull(blend);
		foreach (var shade in Shades)
			Recolour(picture.Shade(shade), shown);
		foreach (var fade in Fades)
			fade.ApplyOver(picture, shown, blend);
		// Each effect passes over every key before the next effect starts, so effects compose in
		// list order.
		foreach (var effect in Effects) {
			foreach (var key in picture.ColourKeys)
				shown[key] = effect.Apply(shown[key], blend);
		}
		foreach (var shade in OverEffects)
			Recolour(picture.Shade(shade), shown);
	}

	/// <summary>
	/// Throws ArgumentException naming the picture when key is not one of its colour keys.
	/// </summary>
	public RgbColor Shown(SpriteImage picture, ColourKey key, IColourBlend blend) =>
		ColoursOf(picture, blend).TryGetValue(key, out var shown)
			? shown
			: throw new ArgumentException(
				$"Picture {picture.Name} holds no colour key {key}.", nameof(key));

	private static void Recolour(PictureRecolouring recolouring,
		Dictionary<ColourKey, RgbColor> shown)
	{
		foreach (var substitution in recolouring.Substitutions)
		{
			// Substitutions for keys absent from the dictionary are skipped, so a recolouring that
			// covers other keys adds no entries.
			if (shown.ContainsKey(substitution.Replaced))
				shown[substitution.Replaced] = substitution.Shown;
		}
	}

    [System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
    private PictureShading(IStateGraphReader __reader, StateGraphRestore __restore)
    {
        // Hands the new instance to the reader before any field is read, then reads the four lists
        // in the order the writer emits them.
        __reader.Created(this);
        __reader.Fields(4);
        __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_0);
        Shades = __reader.Read<ImmutableArray<PictureShade>>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_1);
        Fades = __reader.Read<ImmutableArray<PictureShadeFade>>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_2);
        Effects = __reader.Read<ImmutableArray<ColourEffect>>();
        __reader.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_3);
        OverEffects = __reader.Read<ImmutableArray<PictureShade>>();
    }

    void global::SuperMetroid.Core.IStateGraphNode.Describe(IStateGraphRegistry __registry) => __StateRegister(__registry);
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(PictureShading))) return;
        __registry.Node<PictureShading>(
            new StateGraphName("SuperMetroid.Core.Assets.PictureShading"),
            static (global::SuperMetroid.Core.IStateGraphWriter __writer, PictureShading __value) => __value.__StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShading(__writer),
            static (global::SuperMetroid.Core.IStateGraphReader __reader) => new PictureShading(__reader, default),
            static (__value, __visitor) => __value.__StateVisit_SuperMetroid_Core_Assets_PictureShading(__visitor));
        // One registration of PictureShade arrays serves both Shades and OverEffects.
        __registry.ImmutableArray<PictureShade>();
        __registry.ImmutableArray<PictureShadeFade>();
        __registry.ImmutableArray<ColourEffect>();
        // Lists Standard in this type's catalog under the name "Standard".
        __registry.Catalog(typeof(PictureShading), new StateGraphName("SuperMetroid.Core.Assets.PictureShading"), [ new("Standard", static () => PictureShading.Standard) ]);
    }
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(PictureShading));
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShading_0 = new("SuperMetroid.Core.Assets.PictureShading", "Shades");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShading_1 = new("SuperMetroid.Core.Assets.PictureShading", "Fades");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShading_2 = new("SuperMetroid.Core.Assets.PictureShading", "Effects");
    private static readonly StateGraphField __StateField_SuperMetroid_Core_Assets_PictureShading_3 = new("SuperMetroid.Core.Assets.PictureShading", "OverEffects");
    private void __StateWriteRestoreOrder_SuperMetroid_Core_Assets_PictureShading(IStateGraphWriter __writer)
    {
        __StateWriteOwn_SuperMetroid_Core_Assets_PictureShading(__writer);
    }
    /// <summary>
    /// Unlike the two shade types, there is no separate argument group here: the restore-order
    /// writer only calls this method.
    /// </summary>
    private void __StateWriteOwn_SuperMetroid_Core_Assets_PictureShading(IStateGraphWriter __writer)
    {
        __writer.Fields(4);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_0);
        __writer.WriteValue<ImmutableArray<PictureShade>>(Shades);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_1);
        __writer.WriteValue<ImmutableArray<PictureShadeFade>>(Fades);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_2);
        __writer.WriteValue<ImmutableArray<ColourEffect>>(Effects);
        __writer.Field(__StateField_SuperMetroid_Core_Assets_PictureShading_3);
        __writer.WriteValue<ImmutableArray<PictureShade>>(OverEffects);
    }
    private void __StateVisitOwn_SuperMetroid_Core_Assets_PictureShading(IStateGraphVisitor __visitor)
    {
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShading_0, Shades);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShading_1, Fades);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShading_2, Effects);
        __visitor.Child(__StateField_SuperMetroid_Core_Assets_PictureShading_3, OverEffects);
    }
    private void __StateVisit_SuperMetroid_Core_Assets_PictureShading(IStateGraphVisitor __visitor)
    {
        __StateVisitOwn_SuperMetroid_Core_Assets_PictureShading(__visitor);
    }
}
