/*
 * Treats coordinates as points on a 65,536-unit ring. Wrap folds a coordinate to 0 to 65535, and
 * Difference takes the shorter signed way round, so Difference(5, 65530) is 11.
 */
namespace SuperMetroid.Core.Spatial;

public static partial class CoordinateAxis
{
	public const int LastNonNegative = 32_767;

	public static int Wrap(int coordinate) => unchecked((ushort)coordinate);

	public static int Difference(int to, int from) => unchecked((short)(to - from));

	public static int AsSigned(int coordinate) => unchecked((short)coordinate);

	public static int Distance(int to, int from) => Math.Abs(Difference(to, from));

	public static bool Precedes(int coordinate, int reference) => Difference(coordinate, reference) < 0;
}
