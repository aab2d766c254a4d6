/*
 * Flags for enemy presence: deleted, hidden, or respawning after being killed.
 */
namespace SuperMetroid.Core.Enemies;

[Flags]
public enum EnemyPresence
{
    None = 0,
    Deleted = 1 << 0,
    Hidden = 1 << 1,
    RespawnsIfKilled = 1 << 2
}
