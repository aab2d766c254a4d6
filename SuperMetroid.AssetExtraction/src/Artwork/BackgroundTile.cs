/*
 * Holds one background tilemap entry as a value with a tile index, colour variant, two flip flags
 * and a priority flag, range-checking the tile and colour variant both on construction and on
 * init.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;
using System.Buffers;
using System.Buffers.Binary;
using System.Text.Json.Serialization;

namespace SuperMetroid.AssetExtraction.Artwork;

	/// <summary>
	/// The explicit settings stored in one word of an SNES background tilemap.
	/// </summary>
	public readonly partial record struct BackgroundTile(int Tile, int ColourVariant, bool FlipHorizontally, bool FlipVertically, bool HighPriority)
	{
		/// <summary>
		/// Valid tiles are 0 to 1023 and valid colour variants are 0 to 7.
		/// </summary>
		public const int TileCount = 1024;
		public const int ColourVariants = 8;

		public bool FlipHorizontally { get; init; } = FlipHorizontally;

		public bool FlipVertically { get; init; } = FlipVertically;

		public bool HighPriority { get; init; } = HighPriority;

		/// <summary>
		/// Splits a PictureFlip into the two flags, so Horizontal | Vertical sets both and None
		/// sets neither.
		/// </summary>
		public BackgroundTile(int tile, int colourVariant, bool highPriority, PictureFlip flip = PictureFlip.None) : this
		(
			Tile: tile,
			ColourVariant: colourVariant,
			FlipHorizontally: flip.HasFlag(PictureFlip.Horizontal),
			FlipVertically: flip.HasFlag(PictureFlip.Vertical),
			HighPriority: highPriority
		)
		{
		}

		/// <summary>
		/// The property initializer checks the constructor argument and the init accessor checks
		/// with-expression values, so an out-of-range tile such as 1024 reaches
		/// Ensure.BetweenInclusive either way.
		/// </summary>
		public int Tile
		{
			get => field;
			init => field = Ensure.BetweenInclusive(0, TileCount - 1, value);
		} = Ensure.BetweenInclusive(0, TileCount - 1, Tile);

		public int ColourVariant
		{
			get => field;
			init => field = Ensure.BetweenInclusive(0, ColourVariants - 1, value);
		} = Ensure.BetweenInclusive(0, ColourVariants - 1, ColourVariant);

		/// <summary>
		/// Rebuilt from the two stored flags and ignored by JSON, since the flags already carry the
		/// same information.
		/// </summary>
		[JsonIgnore]
		public PictureFlip Flip
			=> (FlipHorizontally ? PictureFlip.Horizontal : PictureFlip.None)
			| (FlipVertically ? PictureFlip.Vertical : PictureFlip.None);
	}
