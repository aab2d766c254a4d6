using System.Collections.Immutable;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Fx;

/// <summary>
/// Named slash-two band drift speeds.
/// </summary>
/// <remarks>
/// <para>This is the maintaining/live-readable family. Add new named drifts additively; do not
/// encode one drift's special case by replacing the family.</para>
/// </remarks>
public static partial class ScrollingSkyBandDefinitions
{
	/// <summary>
	/// Every band start below is a multiple of B, so changing B rescales all starts but not EndRow.
	/// For example, 7 * B is row 56 and 146 * B is row 1168. EndRow 1280 equals 160 * B, so the
	/// final Still band covers rows 1168 up to 1280. The listed starts ascend strictly.
	/// </summary>
	private const int B = 8;

	/// <summary>Neutral but decoded drift.</summary>
	public static SkyDrift Still { get; } = new(
		SignedSixteenSixteen.Zero);

	/// <summary>Slowest non-zero decoded drift.</summary>
	public static SkyDrift Slowest { get; } = new(
		SignedSixteenSixteen.FromPixelFraction(7, 16));

	/// <summary>Slow slash-two drift.</summary>
	public static SkyDrift Slow { get; } = new(
		SignedSixteenSixteen.FromPixelFraction(1, 2));

	/// <summary>Fast slash-two drift.</summary>
	public static SkyDrift Fast { get; } = new(
		SignedSixteenSixteen.FromPixelFraction(3, 4));

	/// <summary>Fastest decoded low/high variant.</summary>
	internal static SkyDrift Fastest { get; } = new(
		SignedSixteenSixteen.FromPixelFraction(5, 4));

	/// <summary>Drift values in ascending alternative order.</summary>
	public static ImmutableArray<SkyDrift> Drifts { get; } = [Still, Slowest, Slow, Fast, Fastest];

	/// <summary>
	/// Decoded live Crateria sky bands.
	/// </summary>
	/// <remarks>
	/// Each row has one tile of runtime beyond the next row start so the lower contiguous region
	/// covers underflow at the lowest drift.
	/// </remarks>
	public static ImmutableArray<SkyBand> Bands { get; } = [
		new(0 * B, Slow),
		new(2 * B, Fast),
		new(7 * B, Slow),
		new(26 * B, Fast),
		new(28 * B, Slow),
		new(36 * B, Fast),
		new(52 * B, Slow),
		new(59 * B, Fast),
		new(71 * B, Fastest),
		new(77 * B, Fast),
		new(84 * B, Slow),
		new(92 * B, Fastest),
		new(96 * B, Slow),
		new(100 * B, Fast),
		new(106 * B, Slow),
		new(111 * B, Fast),
		new(121 * B, Slow),
		new(136 * B, Slowest),
		new(140 * B, Fast),
		new(144 * B, Slow),
		new(146 * B, Still),
	];

	/// <summary>Exclusive Crateria room row where the scrolling band record ends.</summary>
	public const int EndRow = 1280;
}
