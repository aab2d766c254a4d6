namespace SuperMetroid.Core.Enemies;

/// <summary>The passing states an enemy's own AI gives way to: hurt, frozen, or held by the grapple beam.</summary>
[Flags]
public enum EnemyAiStates
{
    None = 0,
    Hurt = 1 << 0,
    Frozen = 1 << 1,
    Grappled = 1 << 2
}
