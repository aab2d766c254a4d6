using SuperMetroid.Core.Rooms.Artwork;
using SuperMetroid.Core.Rooms.LevelData;

namespace SuperMetroid.Core.Rooms.Backgrounds;

/// <summary>
/// What a cell of a room shows to a player.
/// </summary>
[StateGraph]
public readonly partial record struct RoomCellPicture
{
	/// <summary>The cell shows nothing particular: an empty cell of the room.</summary>
	public static RoomCellPicture Nothing { get; } = new(new ShownNothing());

	/// <summary>
	/// Private so that every picture comes from a factory: a block is then always at least zero,
	/// and pair-block or beyond-room appearances never become pictures.
	/// </summary>
	private RoomCellPicture(Shown shown)
	{
		this.shown = shown;
	}

	/// <summary>
	/// Record struct equality compares this field, and the nested records compare by value, so two
	/// OfBlock(3) pictures are equal. It is null only in a default(RoomCellPicture).
	/// </summary>
	private readonly Shown shown;

	/// <summary>
	/// Both type tests are false when shown is null, so a default value shows neither a collectible
	/// nor nothing.
	/// </summary>
	public bool ShowsCollectible => shown is ShownCollectible;
	public bool ShowsNothing => shown is ShownNothing;

	/// <summary>
	/// The block type of the cell. Only valid if the cell shows a block.
	/// </summary>
	public int Block => shown is ShownBlock { Block: var block } ? block : throw new InvalidOperationException($"The cell shows {this}, not a block.");

	/// <summary>
	/// The picture of the collectible the cell shows. Only valid if the cell shows a collectible.
	/// </summary>
	public CollectiblePicture Collectible => shown is ShownCollectible { Picture: var picture } ? picture : throw new InvalidOperationException($"The cell shows {this}, not a collectible's picture.");

	/// <param name="block">The block type, at least zero.</param>
	public static RoomCellPicture OfBlock(int block)
		=> new(new ShownBlock(Ensure.AtLeastZero(block, nameof(block))));

	/// <summary>
	/// The picture of a cell with the given appearance. A collectible's pair block is covered by the
	/// collectible's own picture and terrain beyond the room is never shown, so both are rejected.
	/// </summary>
	public static RoomCellPicture Of(RoomBlockAppearance appearance)
		=> appearance.Shows switch
		{
			RoomBlockShown.Nothing => Nothing,
			RoomBlockShown.Block => OfBlock(appearance.Block),
			RoomBlockShown.CollectiblePairBlock => throw new InvalidOperationException($"No room cell shows {appearance}: its collectible's own picture covers it."),
			RoomBlockShown.BeyondRoom => throw new InvalidOperationException($"No room cell shows {appearance}: the room never shows terrain beyond its grid."),
			_ => throw new InvalidOperationException($"Undefined shown kind {appearance.Shows}."),
		};

	/// <summary>The picture of a collectible's cell, whatever constitutes that cell.</summary>
	public static RoomCellPicture Of(CollectiblePicture picture)
		=> new(new ShownCollectible(picture));

	/// <summary>
	/// The last arm is reached only by a default value, whose shown is null.
	/// </summary>
	public override string ToString()
		=> shown switch
		{
			ShownCollectible { Picture: var picture } => $"collectible {picture.Kind} {picture.Look}",
			ShownNothing => "nothing",
			ShownBlock { Block: var block } => $"block {block}",
			_ => "no picture",
		};

	private abstract partial record Shown;
	private sealed partial record ShownNothing : Shown;
	private sealed partial record ShownBlock(int Block) : Shown;
	private sealed partial record ShownCollectible(CollectiblePicture Picture) : Shown;
}
