namespace SuperMetroid.AssetExtraction.Installation;

using Enemies;

sealed partial record GameInstallation
{
    /// <summary>The directory holding the enemy overreads.</summary>
    public string EnemyOverreadDirectory => Path.Combine(ContentDirectory, "enemy-overreads");

    /// <summary>Loads the enemy overreads from the directory above.</summary>
    internal Core.Enemies.EnemyOverreadServices LoadEnemyOverreads() =>
        EnemyOverreadFiles.Load(EnemyOverreadDirectory);
}
