using System.Collections.Immutable;
using System.IO;
using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.AssetExtraction.Video;
using SuperMetroid.Core;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.AssetExtraction.Rooms;

/// <summary>
/// One block set's stock tiles, and the characters each of its blocks reads.
/// </summary>
internal sealed partial class RoomBlockComposition : IStateGraphNode
{
	/// <summary>Which characters each block reads.</summary>
	internal RoomBlockCharacters Characters { get; }

	/// <summary>The block set's stock tiles, four per block.</summary>
	private readonly BackgroundTile[] tiles;

	private RoomBlockComposition(BackgroundTile[] tiles, RoomBlockCharacters characters)
	{
		this.tiles = tiles;
		Characters = characters;
	}

	/// <summary>The four tiles of the block.</summary>
	internal ReadOnlySpan<BackgroundTile> TilesOf(int block) => tiles.AsSpan(block * 4, 4);

	/// <summary>Every block set's cells in this room's tilesets, keyed by the set.</summary>
	internal static IReadOnlyDictionary<RoomBlockSet, RoomBlockComposition> Of(
		RoomBlockSheetInputs inputs,
		IReadOnlyDictionary<TilesetDefinition, RoomBlockUploads.TilesetUploads> tilesets)
	{
		Ensure.NotNull(inputs, nameof(inputs));
		Ensure.NotNull(tilesets, nameof(tilesets));
		var result = new Dictionary<RoomBlockSet, RoomBlockComposition>();
		// The distinct sets behind the tileset choices, each composed once.
		foreach (var loadout in tilesets.GroupBy(static entry => entry.Key.Blocks))
		{
			var location = loadout.Select(static entry => entry.Value.Ceres).Distinct().ToArray();
			// Ceres decides which stock tiles the blocks read, so one set must not be loaded both
			// ways.
			if (location.Length != 1)
				throw new InvalidDataException($"Block set {loadout.Key} is loaded both inside and outside Ceres.");

			// The bounds of every tile placement, so that each character a
			// block reads can be placed in its region below.
			var bounds = loadout
				.SelectMany(entry => Bindings(inputs, entry.Key, entry.Value))
				.Where(static placement => placement.Set == BgCharacterSet.Tiles)
				.SelectMany(static placement => new[] { placement.FirstCharacter, placement.FirstCharacter + placement.CharacterCount })
				.Distinct().Order().ToArray();
			result.Add(loadout.Key, Of(inputs.Metatiles, loadout.Key, location[0], bounds));
		}
		return result;
	}

	/// <summary>
	/// The block set's stock tiles, and for each block the characters its
	/// four tiles read, as one run per region between the bounds.
	/// </summary>
	private static RoomBlockComposition Of(RoomMetatileCatalog metatiles, RoomBlockSet set, bool ceres, int[] bounds)
	{
		var tiles = StockTiles(metatiles, set, ceres);
		// StockTiles guarantees a whole number of blocks, and at least one.
		var runs = new RoomBlockCharacterRun[tiles.Length / 4][];
		for (int block = 0; block < runs.Length; block++)
		{
			// The block's four tiles.
			var cell = tiles.Skip(block * 4).Take(4);
			runs[block] = Runs(cell.Select(static tile => tile.Tile));
		}
		return new RoomBlockComposition(tiles, new RoomBlockCharacters(set, runs));

		// Each region between bounds gives one run from its lowest to its highest character, so a
		// run can cover characters that no tile reads. Characters below the first bound come
		// first, because false orders before true. With bounds 32 and 64, characters 5, 37, 42 and
		// 70 give runs (5, 1), (37, 6) and (70, 1).
		RoomBlockCharacterRun[] Runs(IEnumerable<int> characters) => characters.Distinct()
			.GroupBy(character => Region(bounds, character))
			.OrderBy(static region => region.Key.HasValue)
			.ThenBy(static region => region.Key)
			.Select(static region => new RoomBlockCharacterRun(region.Min(), region.Max() - region.Min() + 1))
			.ToArray();
	}

	/// <summary>The stock tiles a block set's cells read: four per block.</summary>
	internal static BackgroundTile[] StockTiles(RoomMetatileCatalog metatiles, RoomBlockSet set, bool ceres)
	{
		Ensure.NotNull(metatiles, nameof(metatiles));
		// The order matters, because block numbers then start with the Cre blocks.
		var tiles = ceres
			? metatiles.Get(set).BlockTiles.ToArray()
			// Outside Ceres the set's tiles follow the common room elements' tiles.
			: metatiles.Cre.BlockTiles.ToArray().Concat(metatiles.Get(set).BlockTiles).ToArray();
		if (tiles.Length == 0 || tiles.Length % 4 != 0)
			throw new InvalidDataException(
				$"Block set {set} composes {tiles.Length} tiles; " +
				"blocks are four tiles each.");
		return tiles;
	}

	/// <summary>Every placement one loadout leaves in the bank.</summary>
	private static IEnumerable<BgCharacterUpload> Bindings(
		RoomBlockSheetInputs inputs, TilesetDefinition tileset, RoomBlockUploads.TilesetUploads uploads) =>
		RoomBlockUploads.LoadUploads(inputs, tileset).Concat(uploads.Uploads)
			.Concat(uploads.ArenaLoad ?? []).Concat(uploads.RidleyLooks.Select(static option => option.Upload));

	/// <summary>The start of the half open region the character falls in, or null below the first bound.</summary>
	internal static int? Region(int[] bounds, int first)
	{
		// Binary search needs the bounds sorted ascending, which the caller ensures by ordering
		// them.
		int index = Array.BinarySearch(bounds, first);
		if (index >= 0) return bounds[index];
		// ~index is where the character would be inserted; zero means it lies below every bound,
		// which includes the case of no bounds at all. With bounds 32 and 64, character 40 falls
		// in region 32 and character 90 in region 64.
		return ~index == 0 ? null : bounds[~index - 1];
	}
}
