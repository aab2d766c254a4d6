/*
 * Saves and restores two-dimensional arrays of T. Cells of a primitive type with no references are
 * sent as one block of the grid's bytes; any other cells are written one by one through
 * WriteElement, row by row. Reading checks the kind, allocates the grid from two saved lengths,
 * registers it, then fills it the same way. Visit reports each cell by row and column when T can
 * hold references.
 */
namespace SuperMetroid.Diagnostics.SaveStates;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
internal sealed class GridStateType<T> : StateGraphType
{
    public GridStateType(StateGraphTypes types) : base(typeof(T[,]), types)
    {
    }
    internal override bool ReachesObjects
    {
        get { return RuntimeHelpers.IsReferenceOrContainsReferences<T>(); }
    }

    protected override string Named()
    {
        return Types.NameOf(typeof(T)) + "[,]";
    }

    internal override void Write(GraphWriter writer, object value)
    {
        T[,] grid = (T[,])value;
        // The reader accepts only the kind that matches Raw for the same T.
        writer.Kind(Raw ? PayloadKind.PrimitiveArray : PayloadKind.Array);
        writer.Output.Write(grid.GetLength(0));
        writer.Output.Write(grid.GetLength(1));
        if (Raw)
        {
            // The bytes are the cells in memory order, in the machine's native byte order.
            writer.Output.Write(Bytes(grid));
            return;
        }
        for (int row = grid.GetLowerBound(0); row <= grid.GetUpperBound(0); row++)
        {
            for (int column = grid.GetLowerBound(1); column <= grid.GetUpperBound(1); column++)
            {
                T cell = grid[row, column];
                writer.WriteElement(cell);
            }
        }
    }

    internal override object Read(GraphReader reader, int referenceId, PayloadKind kind)
    {
        if (kind != (Raw ? PayloadKind.PrimitiveArray : PayloadKind.Array))
        {
            throw UnexpectedKind(kind);
        }
        // The grid is registered before its cells are read, so a cell may refer
        // to it.
        T[,] grid = new T[reader.ReadLength("grid row"), reader.ReadLength("grid column")];
        reader.Register(referenceId, grid);
        if (Raw)
        {
            // ReadExactly fills the whole span, so a short stream fails instead of leaving cells
            // unset.
            reader.Input.BaseStream.ReadExactly(Bytes(grid));
            return grid;
        }
        for (int row = 0; row < grid.GetLength(0); row++)
        {
            for (int column = 0; column < grid.GetLength(1); column++)
            {
                grid[row, column] = reader.ReadElement<T>();
            }
        }
        return grid;
    }

    internal override void Visit(object value, IStateGraphChildren children)
    {
        if (!RuntimeHelpers.IsReferenceOrContainsReferences<T>())
        {
            return;
        }
        T[,] grid = (T[,])value;
        // Each cell is named with its row and column.
        for (int row = 0; row < grid.GetLength(0); row++)
        {
            for (int column = 0; column < grid.GetLength(1); column++)
            {
                children.Part("#" + row.ToString(CultureInfo.InvariantCulture) + "," + column.ToString(CultureInfo.InvariantCulture), grid[row, column]);
            }
        }
    }

    // Primitive cells travel as the grid's bytes, in the row-major order the
    // grid is laid out in.
    private static readonly bool Raw = !RuntimeHelpers.IsReferenceOrContainsReferences<T>() && typeof(T).IsPrimitive;

    private static Span<byte> Bytes(T[,] grid)
    {
        // The span covers every cell: for a 100 by 50 grid of int it is 5000 * 4 = 20000 bytes.
        // checked turns an overflowing byte count into an exception.
        return MemoryMarshal.CreateSpan(ref MemoryMarshal.GetArrayDataReference(grid), checked(grid.Length * Unsafe.SizeOf<T>()));
    }

}
