/*
 * Maps each of the ending's colour behaviours (whole or partial loads, fades, flashes, sprite
 * colourings and palette effects) to the screen ink indices it touches. The tables are filled
 * once, at type initialisation, from the Background, Sprite and Range helpers, which turn
 * 16-colour group numbers into runs of indices. The lookup methods only read these tables and
 * throw when a value has no entry.
 */
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Frontend.Ending.Artwork;
using SuperMetroid.Core.Fx.ColourEffects;

namespace SuperMetroid.AssetExtraction.Frontend.Ending;

/// <summary>Which screen ink each of the ending's colour behaviours touches.</summary>
internal static partial class EndingScreenInks
{
	/// <summary>
	/// Inks per colour group, so background group 5 spans 80 to 95.
	/// </summary>
	internal const int GroupColours = 16;

	/// <summary>
	/// Sprite groups start here, so sprite group 4 spans 192 to 207.
	/// </summary>
	internal const int SpriteFirst = 128;

	internal const int ScreenColourCount = 256;

	/// <summary>
	/// Whole-screen loads cover all 256 entries, while ExplosionBackgrounds covers only the background
	/// half, 0 to 127.
	/// </summary>
	private static readonly Dictionary<EndingColourLoad, int[]> Loads = new Dictionary<EndingColourLoad, int[]>
	{
		[EndingColourLoad.Escape] = Range(0, ScreenColourCount),
		[EndingColourLoad.Explosion] = Range(0, ScreenColourCount),
		[EndingColourLoad.ExplosionBackgrounds] = Range(0, SpriteFirst),
		[EndingColourLoad.FinalGunship] = Background(5),
		[EndingColourLoad.Credits] = Range(0, ScreenColourCount),
		[EndingColourLoad.PostCredits] = Range(0, ScreenColourCount),
		[EndingColourLoad.RestoredShot] = Sprite(4),
		[EndingColourLoad.LogoInitial] = Sprite(7),
	};

	/// <summary>
	/// Each fade covers exactly one 16-ink group.
	/// </summary>
	private static readonly Dictionary<EndingFade, int[]> Fades = new Dictionary<EndingFade, int[]>
	{
		[EndingFade.ExplosionBackground] = Background(7),
		[EndingFade.ExplosionLava] = Sprite(5),
		[EndingFade.ExplodingPlanet] = Sprite(7),
		[EndingFade.WaitingBackdrop] = Background(2),
		[EndingFade.SuitlessSamus] = Sprite(5),
		[EndingFade.SuitedSamus] = Sprite(6),
		[EndingFade.Shot] = Sprite(4),
		[EndingFade.ShootingSamus] = Sprite(7),
	};

	/// <summary>
	/// ExplosionWhiteout resolves to 0, then 16 to 31, then 128.
	/// </summary>
	private static readonly Dictionary<EndingFlash, int[]> Flashes = new Dictionary<EndingFlash, int[]>
	{
		[EndingFlash.PlanetGlow] = [254],
		[EndingFlash.SilhouetteBackdrop] = [0],
		[EndingFlash.ExplosionWhiteout] = [0, .. Background(1), SpriteFirst],
		[EndingFlash.WhiteoutCleared] = [0, GroupColours, SpriteFirst],
		[EndingFlash.LogoBackground] = Background(1),
	};

	/// <summary>
	/// Background group 1 starts at 16.
	/// </summary>
	internal static int LogoCrossfadeBackground { get; } = Background(1)[0];

	/// <summary>
	/// Sprite group 7 starts at 128 + 7 × 16 = 240.
	/// </summary>
	internal static int LogoCrossfadeSprites { get; } = Sprite(7)[0];

	/// <summary>
	/// Values are sprite group numbers 0 to 7, not ink indices, and several colourings share a
	/// group, such as Clouds and ExplosionLava on 5.
	/// </summary>
	private static readonly Dictionary<EndingSpriteColouring, int> Sets = new Dictionary<EndingSpriteColouring, int>
	{
		[EndingSpriteColouring.ClearTimeDigits] = 0,
		[EndingSpriteColouring.ClearTimeLabel] = 1,
		[EndingSpriteColouring.CompletionText] = 2,
		[EndingSpriteColouring.Clouds] = 5,
		[EndingSpriteColouring.ExplosionLava] = 5,
		[EndingSpriteColouring.ExplodingPlanet] = 7,
		[EndingSpriteColouring.ExplosionAfterglow] = 6,
		[EndingSpriteColouring.AnimalEscape] = 7,
		[EndingSpriteColouring.Logo] = 7,
		[EndingSpriteColouring.SuitlessSamus] = 5,
		[EndingSpriteColouring.SuitedSamus] = 6,
		[EndingSpriteColouring.FallingSamus] = 6,
		[EndingSpriteColouring.ShootingSamus] = 7,
		[EndingSpriteColouring.ShootingStars] = 4,
	};

	/// <summary>
	/// Ranges can coincide or overlap. BackgroundGroup4 and BackgroundGroup6 give the same pair,
	/// and Layer2GroupBlack and Layer2GroupWhite give the same pair.
	/// </summary>
	private static readonly Dictionary<ColourEffectColours, InkRange> PaletteFxGroups =
		new Dictionary<ColourEffectColours, InkRange>
		{
			[ColourEffectColours.BackgroundGroup4] = new(1, 16),
			[ColourEffectColours.BackgroundGroup5] = new(17, 32),
			[ColourEffectColours.BackgroundGroup6] = new(1, 16),
			[ColourEffectColours.BackgroundGroup7] = new(0, 16),
			[ColourEffectColours.BackgroundGroup0] = new(64, 80),
			[ColourEffectColours.BackgroundGroup1] = new(65, 80),
			[ColourEffectColours.BackgroundGroup2] = new(81, 96),
			[ColourEffectColours.BackgroundGroup3] = new(80, 96),
			[ColourEffectColours.Layer2GroupBlue] = new(225, 240),
			[ColourEffectColours.Layer2GroupBlack] = new(240, 256),
			[ColourEffectColours.Layer2GroupWhite] = new(240, 256),
		};

	/// <summary>
	/// Returns the array held in the table itself, so a caller that writes to it changes every
	/// later lookup for that load.
	/// </summary>
	internal static int[] Load(EndingColourLoad load) =>
		Loads.TryGetValue(load, out int[]? indices)
			? indices
			: throw new ArgumentOutOfRangeException(nameof(load), load, "Not an ending colour load.");

	/// <summary>
	/// Same lookup shape as Load, keyed by fade.
	/// </summary>
	internal static int[] Fade(EndingFade colours) =>
		Fades.TryGetValue(colours, out int[]? indices)
			? indices
			: throw new ArgumentOutOfRangeException(nameof(colours), colours, "Not a faded ending group.");

	/// <summary>
	/// A flash can name scattered inks rather than one contiguous group.
	/// </summary>
	internal static int[] Flash(EndingFlash flash) =>
		Flashes.TryGetValue(flash, out int[]? indices)
			? indices
			: throw new ArgumentOutOfRangeException(nameof(flash), flash, "Not an ending flash.");

	/// <summary>
	/// Callers get a group number and must scale it themselves if they need ink indices.
	/// </summary>
	internal static int SpriteSet(EndingSpriteColouring colouring) =>
		Sets.TryGetValue(colouring, out int set)
			? set
			: throw new ArgumentOutOfRangeException(nameof(colouring), colouring, "Not an ending actor colouring.");

	/// <summary>
	/// An unmapped effect is reported as bad data, not as a bad argument, unlike the other lookups.
	/// </summary>
	internal static InkRange PaletteFx(ColourEffectColours colours) =>
		PaletteFxGroups.TryGetValue(colours, out InkRange range)
			? range
			: throw new InvalidDataException($"The ending shows {colours}, which no ending colour holds.");

	/// <summary>
	/// For example, group 2 gives 32 to 47.
	/// </summary>
	private static int[] Background(int group) => Range(group * GroupColours, GroupColours);

	/// <summary>
	/// Offsets past the background half, so group 7 gives 240 to 255.
	/// </summary>
	private static int[] Sprite(int group) => Range(SpriteFirst + group * GroupColours, GroupColours);

	/// <summary>
	/// Produces count consecutive values starting at first, so Range(0, 128) is 0 to 127.
	/// </summary>
	private static int[] Range(int first, int count) => Enumerable.Range(first, count).ToArray();
}
