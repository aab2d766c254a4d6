using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Assets;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.AssetExtraction.Enemies;

/// <summary>
/// The sprite palette as a whole room's enemy loads leave it: the analysed set's rows and every row a load reassigned on top.
/// </summary>
internal sealed partial class LoadedSetColours
{
	/// <summary>Colours in a sprite palette row.</summary>
	internal const int RowColours = 16;

	internal RgbColor[] SpriteColours { get; }
	private readonly GraphicsSetRows rows;

	private LoadedSetColours(RgbColor[] spriteColours, GraphicsSetRows rows)
	{
		SpriteColours = spriteColours;
		this.rows = rows;
	}

	internal static LoadedSetColours Of(EnemySheetInputs inputs, RoomEnemyGraphicsSetMembers set)
	{
		Ensure.NotNull(inputs);
		Ensure.NotNull(set);
		var spriteColours = RoomLoadPalettes.SpriteColours(inputs.Palettes);
		foreach (var member in set.Records.Span)
			member.PaletteIn(inputs.Enemies).Colours.CopyTo(spriteColours.AsSpan(member.PaletteRow * RowColours, RowColours));
		return new(spriteColours, new(set));
	}

	/// <summary>The row an enemy is analysed in; every enemy the set loads is analysed in one.</summary>
	internal int RowOf(EnemyDefinitionId enemy) => rows.RowOf(enemy);

	internal bool Loads(EnemyDefinitionId enemy) => rows.Loads(enemy);

	/// <summary>A copy of the colours with a span of a row reassigned.</summary>
	internal RgbColor[] With(int row, int first, ReadOnlySpan<RgbColor> replaced)
	{
		// Copy first so SpriteColours stays as loaded; row must be 0 to 7, and row 2 with first 5
		// starts at colour 37.
		var colours = SpriteColours.ToArray();
		replaced.CopyTo(colours.AsSpan(Ensure.BetweenInclusive(0, 7, row) * RowColours + first, replaced.Length));
		return colours;
	}
}
