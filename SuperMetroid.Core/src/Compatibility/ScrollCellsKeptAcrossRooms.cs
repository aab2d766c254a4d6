/*
 * Holds a fixed table of scroll cells that Read and Write index directly. Camera reads past the
 * end of the table fall through to the stored explored maps, and their run reading is mapped onto
 * one of three configured cell states. The table starts filled with the cleared state, and LoadAll
 * replaces every cell at once.
 */
using System;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using System.Collections.Generic;
namespace SuperMetroid.Core.Compatibility;
public sealed partial class ScrollCellsKeptAcrossRooms<TCell, TArea>
    : IStateGraphNode
    where TCell : struct, Enum
    where TArea : struct, Enum
{
    private readonly TCell[] _cells;
    private readonly StoredExploredMaps<TArea> _storedExploredMaps;
    private readonly TCell _cleared;
    private readonly TCell _onlyLastCellExplored;
    private readonly TCell _otherwiseExplored;
    public ScrollCellsKeptAcrossRooms(
        int count,
        TCell cleared,
        StoredExploredMaps<TArea> storedExploredMaps,
        TCell onlyLastCellExplored,
        TCell otherwiseExplored)
    {
        // Rejecting zero and negative counts keeps Count at one or more.
        if (count <= 0)
        {
            throw new ArgumentOutOfRangeException(
                nameof(count),
                count,
                "The game keeps at least one scroll cell.");
        }
        _cells = new TCell[count];
        Array.Fill(_cells, cleared);
        _cleared = cleared;
        _storedExploredMaps = Ensure.NotNull(storedExploredMaps, nameof(storedExploredMaps));
        _onlyLastCellExplored = onlyLastCellExplored;
        _otherwiseExplored = otherwiseExplored;
    }
    public int Count
    {
        get
        {
            return _cells.Length;
        }
    }
    public void LoadAll(IReadOnlyList<TCell> cells)
    {
        Ensure.NotNull(cells, nameof(cells));
        // A list of the wrong length is rejected before any cell changes, so a failed load leaves
        // the table as it was.
        if (cells.Count != _cells.Length)
        {
            throw new ArgumentException($"An explicit scroll table holds all {_cells.Length} kept cells.", nameof(cells));
        }
        for (int c = 0; c < _cells.Length; c++)
        {
            _cells[c] = cells[c];
        }
    }
    public TCell Read(int cell)
    {
        return _cells[KeptCell(cell)];
    }
    public void Write(int cell, TCell state)
    {
        _cells[KeptCell(cell)] = state;
    }
    /// <summary>
    /// Built on first use. It maps each run reading to the state the camera sees, and
    /// NothingExplored reads as the cleared state.
    /// </summary>
    private IdentityTable<StoredExploredMaps<TArea>.RunReading, TCell> CellsRead
    {
        get { return _cellsRead ??= new IdentityTable<StoredExploredMaps<TArea>.RunReading, TCell>(new Dictionary<StoredExploredMaps<TArea>.RunReading, TCell>
        {
            [StoredExploredMaps<TArea>.RunReading.NothingExplored] = _cleared,
            [StoredExploredMaps<TArea>.RunReading.OnlyLastCellExplored] = _onlyLastCellExplored,
            [StoredExploredMaps<TArea>.RunReading.OtherwiseExplored] = _otherwiseExplored
        }); }
    }
    private IdentityTable<StoredExploredMaps<TArea>.RunReading, TCell> _cellsRead;
    public TCell ReadForCamera(int cell)
    {
        // Negative cells are rejected. With 4 kept cells, cell 6 asks the stored maps for index 2
        // past the table.
        if (Ensure.AtLeastZero(cell, nameof(cell)) < _cells.Length)
        {
            return _cells[cell];
        }
        return CellsRead[_storedExploredMaps.ReadPastScrollCells(cell - _cells.Length)];
    }
    private int KeptCell(int cell)
    {
        // The unsigned cast turns negative cells into large values, so one comparison rejects them
        // along with cells at or past Count.
        if ((uint)cell >= (uint)_cells.Length)
        {
            throw new ArgumentOutOfRangeException(
                nameof(cell),
                cell,
                $"The game keeps {_cells.Length} scroll cells.");
        }
        return cell;
    }
}
