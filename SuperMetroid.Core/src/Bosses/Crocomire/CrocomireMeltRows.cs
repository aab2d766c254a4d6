namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>How many rows of Crocomire's body have melted, from the top.</summary>
internal enum CrocomireMeltRows
{
    TopRow,
    TopTwoRows,
    TopThreeRows,
    TopFourRows,
}
