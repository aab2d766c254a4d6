using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.World;
using System.Collections.Immutable;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>The dark background shades a door fade passes through: every background ink except
/// the kept ones is painted black, and between common rooms a few further inks are kept too.</summary>
internal static partial class DoorFadeBackgroundShades
{
	/// <summary>
	/// Covers background inks 0 to 127. Kept entries outside this range change nothing.
	/// </summary>
	private const int BackgroundInks = 128;

	private static readonly ImmutableArray<int> Kept = [9, 10, 13, 14, 17, 18, 19, 29];

	private static readonly ImmutableArray<int> KeptBetweenCommonRooms = [20, 21, 22, 23, 28];

	/// <summary>
	/// The plain shade keeps 8 inks and blackens 120. The shade between common rooms keeps 13 inks
	/// and blackens 115.
	/// </summary>
	internal static IReadOnlyList<SheetShade> Of() =>
	[
		Dark(DoorFadeShades.BackgroundDark, Faded(Kept)),
		Dark(
			DoorFadeShades.BackgroundDarkBetweenCommonRooms,
			Faded([.. Kept, .. KeptBetweenCommonRooms])),
	];

	/// <summary>
	/// Except also drops duplicates, so an ink listed twice in kept is still kept once and never
	/// blackened.
	/// </summary>
	private static int[] Faded(ImmutableArray<int> kept) =>
		Enumerable.Range(0, BackgroundInks).Except(kept).ToArray();

	/// <summary>
	/// Every listed ink becomes black, whatever its own colour.
	/// </summary>
	private static SheetShade Dark(PictureShade shade, int[] inks) =>
		SheetShade.Of(shade, inks, _ => RgbColor.Black);

	internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
	{
		if (!__registry.Begin(typeof(DoorFadeBackgroundShades)))
		{
			return;
		}

		__registry.Name(
			typeof(DoorFadeBackgroundShades),
			new global::SuperMetroid.Core.StateGraphName(
				"SuperMetroid.AssetExtraction.Rooms.DoorFadeBackgroundShades",
				global::System.Array.Empty<global::System.Type>()));
		__registry.ImmutableArray<int>();
	}
}
