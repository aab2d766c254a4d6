/*
 * Returns the supplied lookup's value at distance 2, minus 1; a lookup giving 40 yields 39.
 */
namespace SuperMetroid.Core.Compatibility;

[StateGraph]
public static partial class GunshipPadBorrowedHeight
{
    private const int LenderDistance = 2;
    private const int RiseAboveLender = 1;

    public static int Start(Func<int, int> heightOfEnemyListedBeforePad) =>
        Ensure.NotNull(heightOfEnemyListedBeforePad).Invoke(LenderDistance) - RiseAboveLender;
}
