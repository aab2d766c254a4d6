/*
 * Defines the rules and cap animations for colored doors: for each color, which Samus projectile
 * families wound it, how many hits open it and its paint, and for each color-and-orientation pair
 * its waiting, flash and opening animations. The static fields initialize in declaration order.
 * RedFlash and the yellow animations feed Flashes and Exceptions, and those two feed Sequences, so
 * a field may read only fields above it. Sequences gives each variant the closed waiting sequence,
 * its color's flash and the shared Opening, unless Exceptions has an entry for that exact variant.
 * Counts is a set lookup, so a missile hitting a green door returns false, because green's set
 * holds only SuperMissile.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Progression;

namespace SuperMetroid.Core.Rooms.Doors;

internal sealed partial record ColoredDoorColorDefinition(ImmutableHashSet<SamusProjectileFamily> CountedShots, int HitsToOpen, DoorCapPaint Paint) : IStateGraphNode
{
	/// <summary>
	/// Returns whether a Samus projectile records a wounding against this door color.
	/// </summary>
	internal bool Counts(SamusProjectileFamily family) => CountedShots.Contains(family);
}

internal static partial class ColoredDoorDefinitions
{
	/// <summary>
	/// Waiting animation used only by the Yellow Down exception, in place of
	/// DoorCapSequenceDefinitions.Closed. It repeats the yellow flash's segment order, Function4,
	/// 5, 6, 4, 7, 6, with each state's second argument 0 where the flash uses 1. Editing one
	/// segment list without the other makes them diverge.
	/// </summary>
	private static readonly Animation<DoorCapSegment> YellowDownWaiting = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function4, 0, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function5, 0, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function6, 0, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function4, 0, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function7, 0, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function6, 0, 16));
	/// <summary>
	/// Red's flash, used by every Red orientation because Exceptions has no Red entry. It mostly
	/// interleaves each lit segment with a Function0 state. After the opening Function20 it runs
	/// Function1 to 3, Function21 and Function8 to 11, then runs them again with Function8 and
	/// Function9 each shown twice, and it ends on Function0 with third argument 1. It must stay
	/// declared above Flashes, which reads it during initialization.
	/// </summary>
	private static readonly Animation<DoorCapSegment> RedFlash = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function20, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function1, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function2, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function3, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function21, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function8, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function9, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function10, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function11, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function1, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function2, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function3, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function21, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function8, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function8, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function9, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function9, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function10, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function11, 1, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 1, 1));
	/// <summary>
	/// Every variant in Sequences except Yellow Left uses this one opening animation, both by default
	/// and through the Yellow Down entry in Exceptions. Changing it therefore changes the opening of
	/// every other color and orientation. It must stay declared above Exceptions and Sequences, which read it while
	/// initializing.
	/// </summary>
	private static readonly Animation<DoorCapSegment> Opening = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface5, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface6, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface7, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface8, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function17, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function18, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function19, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function24, 4, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 4, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function26, 4, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 4, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function26, 5, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 5, 2));
	/// <summary>
	/// Opening used only by the Yellow Left exception. From Function17 onward it matches Opening
	/// segment for segment and in the second argument, with each third argument of 2 doubled to 4.
	/// Before that it puts two Function0 states ahead of each of Surface5 to Surface8, where
	/// Opening interleaves single ones. That gives 21 states against Opening's 17.
	/// </summary>
	private static readonly Animation<DoorCapSegment> YellowLeftOpening = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface5, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface6, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface7, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function0, 3, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Surface8, 3, 2), new AnimationState<DoorCapSegment>(DoorCapSegment.Function17, 3, 4), new AnimationState<DoorCapSegment>(DoorCapSegment.Function18, 3, 4), new AnimationState<DoorCapSegment>(DoorCapSegment.Function19, 3, 4), new AnimationState<DoorCapSegment>(DoorCapSegment.Function24, 4, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 4, 4), new AnimationState<DoorCapSegment>(DoorCapSegment.Function26, 4, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 4, 4), new AnimationState<DoorCapSegment>(DoorCapSegment.Function26, 5, 1), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 5, 4));
	/// <summary>
	/// The keys of this dictionary decide which colors get Sequences entries, because Sequences
	/// enumerates Flashes and not Colors. Adding a color to Colors alone therefore gives it no
	/// animations. Sequences reads Flashes[variant.Color] only for colors it took from these keys,
	/// so that lookup cannot miss. Yellow and green follow the same six-step pattern on different
	/// segments (first, second, third, first, fourth, third). The dictionary must stay declared
	/// above Exceptions, which reads the yellow entry during initialization. If
	/// ColoredDoorOrientation ever had two names for one value, ToDictionary in Sequences would
	/// throw on the duplicate key.
	/// </summary>
	private static readonly Dictionary<ColoredDoorColor, Animation<DoorCapSegment>> Flashes = new()
	{
		[ColoredDoorColor.Yellow] = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function4, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function5, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function6, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function4, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function7, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function6, 1, 16)),
		[ColoredDoorColor.Green] = Animation<DoorCapSegment>.FixedFrames(3, new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function26, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function27, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function25, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function28, 1, 16), new AnimationState<DoorCapSegment>(DoorCapSegment.Function27, 1, 16)),
		[ColoredDoorColor.Red] = RedFlash
	};
	/// <summary>
	/// Overrides that Sequences looks up for exact color-and-orientation matches. Yellow Down swaps
	/// Closed for YellowDownWaiting and keeps Opening. Yellow Left keeps Closed but uses
	/// YellowLeftOpening. Both keep the ordinary yellow flash. Any unlisted variant gets the
	/// default, so Green Left, for example, resolves to Closed, the green flash and Opening. An
	/// entry whose color is not a Flashes key is never reached, since Sequences only looks up
	/// variants built from Flashes.
	/// </summary>
	private static readonly Dictionary<ColoredDoorVariant, ColoredDoorSequences> Exceptions = new()
	{
		[new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Down)] = new(YellowDownWaiting, Flashes[ColoredDoorColor.Yellow], Opening),
		[new ColoredDoorVariant(ColoredDoorColor.Yellow, ColoredDoorOrientation.Left)] = new(DoorCapSequenceDefinitions.Closed, Flashes[ColoredDoorColor.Yellow], YellowLeftOpening)
	};

	/// <summary>
	/// Resolved per-color definitions.
	/// </summary>
	/// <remarks>
	/// Red counts missiles and super missiles, five hits opening it; green opens to one super missile
	/// and yellow to one power bomb.
	/// </remarks>
	internal static IReadOnlyDictionary<ColoredDoorColor, ColoredDoorColorDefinition> Colors { get; } = new Dictionary<ColoredDoorColor, ColoredDoorColorDefinition>
	{
		[ColoredDoorColor.Yellow] = new([SamusProjectileFamily.PowerBomb], 1, DoorCapPaint.OfColor(ColoredDoorColor.Yellow)),
		[ColoredDoorColor.Green] = new([SamusProjectileFamily.SuperMissile], 1, DoorCapPaint.OfColor(ColoredDoorColor.Green)),
		[ColoredDoorColor.Red] = new([SamusProjectileFamily.Missile, SamusProjectileFamily.SuperMissile], 5, DoorCapPaint.OfColor(ColoredDoorColor.Red))
	};

	/// <summary>
	/// Sequences for every flashing color in every orientation, with exceptions taking precedence.
	/// </summary>
	internal static IReadOnlyDictionary<ColoredDoorVariant, ColoredDoorSequences> Sequences { get; } = Flashes
		.SelectMany(flash => Enum.GetValues<ColoredDoorOrientation>().Select(orientation => new ColoredDoorVariant(flash.Key, orientation)))
		.ToDictionary(variant => variant, variant => Exceptions.GetValueOrDefault(variant, new ColoredDoorSequences(DoorCapSequenceDefinitions.Closed, Flashes[variant.Color], Opening)));
}
