namespace SuperMetroid.Core.Enemies;

public sealed partial class NeverPopulatedEnemyPlace : EnemyPlaceHistory
{
    /// <summary>
    /// The private constructor keeps Instance the only object of this type.
    /// </summary>
    private NeverPopulatedEnemyPlace() { }

    // Why: enemy placement history is serializable runtime state even when the placement is empty forever.
    internal static NeverPopulatedEnemyPlace Instance { get; } = new();
}
