namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// What the x-ray scope holds still while its beam freezes time.
/// </summary>
[Flags]
public enum XraySuspendedSubsystems
{
    None = 0,
    EnemyProjectiles = 1,
    RoomObjects = 2,
    BlockAnimations = 4,
    ColourEffects = 8,
    All = EnemyProjectiles | RoomObjects | BlockAnimations | ColourEffects,
}
