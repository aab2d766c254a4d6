/*
 * Flags for how an enemy is processed: animation, being live, and updates while off screen.
 */
namespace SuperMetroid.Core.Enemies;

[Flags]
public enum EnemyProcessing
{
    None = 0,
    Animates = 1 << 0,
    Live = 1 << 1,
    OffScreen = 1 << 2,
    UpdatesOffScreen = 1 << 3
}
