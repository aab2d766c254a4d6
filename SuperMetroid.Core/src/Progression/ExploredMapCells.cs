/*
 * A mutable table of which cells of a 64 by 32 area map are explored, one bool per cell. Contains
 * and Set first pass the cell through Require, which checks it against AreaMapSize.Extent, then
 * index the array. Cells lazily yields the explored cells. CopyFrom overwrites this table in place
 * from another one. For the state graph, the whole array is one field, written directly and read
 * back by the private constructor.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Progression;

// Which cells of one area map a save has explored, indexed by cell. A new table
// is all false.
public sealed partial class ExploredMapCells : IStateGraphNode
{
	/// <summary>
	/// Indexed [x, y], with x from 0 to 63 and y from 0 to 31, so cell (5, 2) is _explored[5, 2].
	/// </summary>
	readonly bool[,] _explored = new bool[64, 32];

	public ExploredMapCells()
	{
	}

	[System.Diagnostics.CodeAnalysis.SetsRequiredMembers]
	ExploredMapCells(IStateGraphReader reader, StateGraphRestore restore)
	{
		// The new instance is handed to the reader before its field is read.
		reader.Created(this);
		reader.Fields(1);
		reader.Field(__StateField_SuperMetroid_Core_Progression_ExploredMapCells_0);
		// The array read here replaces the one from the field initializer, so its shape is
		// whatever the reader returns.
		_explored = reader.Read<bool[,]>();
	}

	// A cell outside the area map has no slot to look up and is rejected.
	public bool Contains(Position16<MapTiles> cell) => _explored[Require(cell).X, cell.Y];

	/// <summary>
	/// Require runs before indexing. A cell outside AreaMapSize.Extent raises
	/// ArgumentOutOfRangeException carrying the cell, and nothing is written.
	/// </summary>
	public void Set(Position16<MapTiles> cell, bool explored) => _explored[Require(cell).X, cell.Y] = explored;

	// Every explored cell, row by row.
	public System.Collections.Generic.IEnumerable<Position16<MapTiles>> Cells
	{
		get
		{
			// y is the outer loop, so (63, 0) is yielded before (0, 1). The sequence reads the
			// table as it stands at each step of iteration.
			for (int y = 0; y < 32; y++)
			{
				for (int x = 0; x < 64; x++)
				{
					if (_explored[x, y]) yield return new Position16<MapTiles>(x, y);
				}
			}
		}
	}

	public void CopyFrom(ExploredMapCells source)
	{
		// Copies every element of source into this table's existing array. A null source is
		// rejected by Ensure.NotNull, and Array.Copy throws if source holds fewer elements.
		System.Array.Copy(Ensure.NotNull(source, nameof(source))._explored, _explored, _explored.Length);
	}

	static Position16<MapTiles> Require(Position16<MapTiles> cell)
	{
		if (!AreaMapSize.Extent.Contains(cell))
		{
			throw new System.ArgumentOutOfRangeException(nameof(cell), cell,
				"The cell lies outside the area map.");
		}

		return cell;
	}

	void __StateWriteRestoreOrder_SuperMetroid_Core_Progression_ExploredMapCells(IStateGraphWriter writer)
	{
		__StateWriteOwn_SuperMetroid_Core_Progression_ExploredMapCells(writer);
	}

	void __StateWriteOwn_SuperMetroid_Core_Progression_ExploredMapCells(IStateGraphWriter writer)
	{
		writer.Fields(1);
		writer.Field(__StateField_SuperMetroid_Core_Progression_ExploredMapCells_0);
		writer.Write(_explored);
	}

	void __StateVisitOwn_SuperMetroid_Core_Progression_ExploredMapCells(IStateGraphVisitor visitor)
	{
		visitor.Child(__StateField_SuperMetroid_Core_Progression_ExploredMapCells_0, _explored);
	}

	void __StateVisit_SuperMetroid_Core_Progression_ExploredMapCells(IStateGraphVisitor visitor)
	{
		__StateVisitOwn_SuperMetroid_Core_Progression_ExploredMapCells(visitor);
	}

	void IStateGraphNode.Describe(IStateGraphRegistry registry) => __StateRegister(registry);

	internal static void __StateRegister(IStateGraphRegistry registry)
	{
		if (!registry.Begin(typeof(ExploredMapCells))) return;
		registry.Node(new StateGraphName("SuperMetroid.Core.Progression.ExploredMapCells"),
			(IStateGraphWriter writer, ExploredMapCells value) =>
				value.__StateWriteRestoreOrder_SuperMetroid_Core_Progression_ExploredMapCells(writer),
			(IStateGraphReader reader) => new ExploredMapCells(reader, default),
			(ExploredMapCells value, IStateGraphVisitor visitor) => value.__StateVisit_SuperMetroid_Core_Progression_ExploredMapCells(visitor),
			null);
		// Registers the two-dimensional bool grid type that the single field is written as.
		registry.Grid<bool>();
	}

	static readonly StateGraphField __StateField_SuperMetroid_Core_Progression_ExploredMapCells_0 =
		new StateGraphField("SuperMetroid.Core.Progression.ExploredMapCells", "_explored");
}
