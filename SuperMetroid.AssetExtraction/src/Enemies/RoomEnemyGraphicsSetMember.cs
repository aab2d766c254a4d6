using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>One record of an enemy graphics-set list: the enemy or unplaced artwork it loads,
/// and the palette row it takes.</summary>
internal sealed partial record RoomEnemyGraphicsSetMember
{
	/// <summary>
	/// Palette rows run from 0 to 7, eight in all. Both constructors refuse a row outside that
	/// range.
	/// </summary>
	private const int LastPaletteRow = 7;

	/// <summary>An enemy's record.</summary>
	internal RoomEnemyGraphicsSetMember(EnemyDefinitionId definitionId, int row)
	{
		// The constructor that ran decides the source's type. DefinitionId and Unplaced read that
		// type, so exactly one of them is non-null.
		Source = new GraphicsSetEnemy(definitionId);
		PaletteRow = Ensure.BetweenInclusive(0, LastPaletteRow, row);
	}

	/// <summary>An unplaced artwork's record.</summary>
	internal RoomEnemyGraphicsSetMember(UnplacedEnemyArtwork artwork, int row)
	{
		Source = new GraphicsSetUnplacedArtwork(artwork);
		PaletteRow = Ensure.BetweenInclusive(0, LastPaletteRow, row);
	}

	/// <summary>The palette row the record takes.</summary>
	internal int PaletteRow { get; }

	/// <summary>The enemy or unplaced artwork the record loads.</summary>
	internal RoomEnemyGraphicsSetSource Source { get; }

	/// <summary>The enemy whose tiles this row draws — null for an unplaced row.</summary>
	internal EnemyDefinitionId? DefinitionId => (Source as GraphicsSetEnemy)?.DefinitionId;

	/// <summary>The unplaced artwork this row draws — null for an enemy's row.</summary>
	internal UnplacedEnemyArtwork? Unplaced => (Source as GraphicsSetUnplacedArtwork)?.Artwork;

	/// <summary>The enemy or the unplaced artwork, by its name.</summary>
	internal string Name => Source.Name;

	/// <summary>The size of the source's tiles in bytes.</summary>
	internal int TileByteCount => Source.TileByteCount;

	/// <summary>The source's fixed block, if any.</summary>
	internal int? FixedBlock => Source.FixedBlock;

	/// <summary>The source's tiles in an artwork.</summary>
	internal ReadOnlyMemory<byte> TilesIn(EnemyTileSourceArtwork artwork) => Source.TilesIn(Ensure.NotNull(artwork));

	/// <summary>The source's palette sheet in an artwork.</summary>
	internal Artwork.EnemyPaletteSheet PaletteIn(EnemyTileSourceArtwork artwork) => Source.PaletteIn(Ensure.NotNull(artwork));
}
