namespace SuperMetroid.Core.Enemies;

/// <summary>
/// Whether the common collision pass scans an enemy's hitboxes, for Samus's touch or for her shots.
/// </summary>
public enum EnemyHitboxScan
{
    /// <summary>The hitboxes are scanned.</summary>
    Scanned,
    /// <summary>The hitboxes are not scanned.</summary>
    Withheld,
}
