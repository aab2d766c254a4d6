/*
 * Decrements one of Samus's counts by one, and throws instead when the count is zero or negative.
 */
namespace SuperMetroid.Core.Samus;

internal static partial class SamusQuantity
{
    internal static int DecrementPositive(int count)
    {
        if (count <= 0)
        {
            throw new InvalidOperationException($"Samus's count {count} was decremented while it was not positive.");
        }

        return count - 1;
    }
}
