/*
 * Draws one Generate value from the enemy random source and hands it to field.Of. A null source
 * throws before anything is drawn.
 */
#region Namespaces

using SuperMetroid.Core.Compatibility;

#endregion

namespace SuperMetroid.Core.Enemies;

public static partial class RandomSampleFieldSelections
{
    public static int Next(this IEnemyRandomNumbers random, RandomSampleField field) =>
        field.Of(Ensure.NotNull(random, nameof(random)).Generate());
}
