using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Map;

// Reason SN-207: unlike RecordingMap's sparse visited storage, a 64x32 shown area has
// a fixed 2,048-cell layout. Per-cell state keeps revealed unvisited, visited, and boss
// cells deterministic without inventing a non-visual discovery model of what was seen.
public sealed partial class ShownAreaMap
{
    public ShownAreaMap(ImmutableArray<ShownMapCell> cells)
    {
        // IsDefault is checked first because Length throws on a default array; 2048 is the fixed
        // 64 by 32 layout.
        if (cells.IsDefault || cells.Length != 2048)
            throw new ArgumentException("A shown area map needs each of its 2048 cells.", nameof(cells));

        Cells = cells;
    }

    public ImmutableArray<ShownMapCell> Cells { get; }
}
