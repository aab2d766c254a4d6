namespace SuperMetroid.Core.Enemies;

/// <summary>What is being done to an enemy: grappled, hurt, frozen, any of them at once.</summary>
[Flags]
public enum EnemyAiStates
{
    None = 0,
    Grappled = 1 << 0,
    Hurt = 1 << 1,
    Frozen = 1 << 2
}
