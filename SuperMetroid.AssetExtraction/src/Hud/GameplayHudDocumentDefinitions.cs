using SuperMetroid.AssetExtraction.Artwork;
using SuperMetroid.Core;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.AssetExtraction.Hud;

/// <summary>The names and dimensions of the recovered in-game playfield document.</summary>
public static partial class GameplayHudDocumentDefinitions
{
	/// <summary>The product path, below the shared <c>metroid/</c> output domain.</summary>
	public const string FileName = "gameplay-hud.json";

	/// <summary>The normalized document schema's version.</summary>
	public const int LayoutVersion = 2;

	/// <summary>The structured datum recording only the external inputs of the recovered playfield.</summary>
	public const string ArtworkFileName = "gameplay-hud-artwork.json";

	/// <summary>The genuine <c>$0004</c> map playfield's width in cells.</summary>
	public const int Columns = 32;

	/// <summary>The regularly drawn, screen-centred rows of the playfield.</summary>
	public const int DrawnRows = 3;

	/// <summary>The recovered drawn playfield's logical cells.</summary>
	public const int CellCount = Columns * DrawnRows;

	/// <summary>The playfield row that never changes by resident map or surrounding play area.</summary>
	public const int TopRowCellCount = Columns;

	/// <summary>The cells enclosed by the energy and ammunition counters.</summary>
	public const int AutoReserveCellCount = 3 + 3;

	/// <summary>The recovered drawn playfield's logical size in character cells.</summary>
	public static Extent16<CharacterCells> Size
		=> new(Columns, DrawnRows);

	/// <summary>The always-reserved middle rows of the two three-cell counters.</summary>
	public static Extent16<CharacterCells> AutoReserveSize
		=> new(2, DrawnRows);

	/// <summary>Registers the definitions's graph names.</summary>
	internal static void __StateRegister(IStateGraphRegistry __registry)
	{
		// A repeat call for this type stops here without registering anything.
		if (!__registry.Begin(typeof(GameplayHudDocumentDefinitions)))
			return;
		// Only the type's name is registered. The constants are never written as state, for
		// example CellCount = 32 × 3 = 96 and AutoReserveCellCount = 3 + 3 = 6. Changing them
		// affects only code that reads them directly.
		__registry.Name(typeof(GameplayHudDocumentDefinitions), new StateGraphName("SuperMetroid.AssetExtraction.Hud.GameplayHudDocumentDefinitions"));
	}
}
