namespace SuperMetroid.Core.Enemies;

/// <summary>
/// An enemy killed during play. Whether it respawns is fixed when it is recorded.
/// </summary>
public sealed partial record KilledEnemy
{
    /// <summary>
    /// Private, so every instance is made through Of. With getters only, whether the enemy respawns
    /// cannot change after recording. As a record, two entries are equal when both Enemy and
    /// Respawns are equal.
    /// </summary>
    private KilledEnemy(PopulatedEnemyPlace enemy, bool respawns)
    {
        Enemy = enemy;
        Respawns = respawns;
    }

    /// <summary>
    /// Gets the killed enemy's placement and build.
    /// </summary>
    public PopulatedEnemyPlace Enemy { get; }

    /// <summary>
    /// Gets a value indicating whether the enemy respawns on revisit.
    /// </summary>
    public bool Respawns { get; }

    /// <summary>
    /// Identifies the killed enemy as the given place, fixing whether it respawns.
    /// </summary>
    /// <param name="place">The enemy that was killed.</param>
    /// <param name="respawns">Whether the enemy respawns on revisit.</param>
    /// <exception cref="ArgumentNullException"><paramref name="place"/> is <see langword="null"/>.</exception>
    public static KilledEnemy Of(PopulatedEnemyPlace place, bool respawns)
    {
        return new KilledEnemy(Ensure.NotNull(place), respawns);
    }
}
