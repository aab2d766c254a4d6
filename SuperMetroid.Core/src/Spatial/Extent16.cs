/*
 * Holds an unsigned 16-bit width and height in one pixel space and maps cells to row-major indices
 * and back. The constructor and the With methods throw on values outside 0 to 65535.
 */
using System.Text.Json.Serialization;

namespace SuperMetroid.Core.Spatial;

public readonly partial record struct Extent16<TSpace>
	: IEquatable<Extent16<TSpace>>,
	IStateGraphNode
	where TSpace : ISpatialSpace
{
	public Extent16(int x, int y)
	{
		X = checked((ushort)x);
		Y = checked((ushort)y);
	}

	public ushort X { get; init; }
	public ushort Y { get; init; }
	public static Extent16<TSpace> Zero => default;

	public Extent16<TSpace> WithX(int x) => this with { X = checked((ushort)x) };

	public Extent16<TSpace> WithY(int y) => this with { Y = checked((ushort)y) };

	[JsonIgnore]
	public int Area => X * Y;

	public bool Contains(Position16<TSpace> cell) => cell.X < X && cell.Y < Y;
	public int RowMajorIndex(Position16<TSpace> cell) => cell.Y * X + cell.X;
	/// <summary>
	/// Inverts RowMajorIndex: with width 10, index 23 gives column 3, row 2.
	/// </summary>
	public Position16<TSpace> CellAtRowMajorIndex(int index) => new(index % X, index / X);
}
