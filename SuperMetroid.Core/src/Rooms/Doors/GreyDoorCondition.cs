namespace SuperMetroid.Core.Rooms.Doors;

/// <summary>What opens a grey door.</summary>
public enum GreyDoorCondition
{
    AreaBossDefeated,
    AreaMiniBossDefeated,
    AreaTorizoDefeated,
    EnemyDeathQuota,
    Never,
    TourianStatueFinished,
    CrittersEscaped,
}
