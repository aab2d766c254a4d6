namespace SuperMetroid.Core.Bosses.SporeSpawn;

internal enum SporeSpawnBodySegment
{
    Husk,
    AwaitingDescent,
    FightStarted,
    OpenAndStop,
    OpenPulse,
    CloseAndMove,
    Death,
    DyingExplosions,
    DeathClosing,
    Hardening,
    DeathFade,
}

internal enum SporeSpawnCeilingCue
{
    SpawnSpore,
}

internal enum SporeSpawnCeilingDraw
{
    Clear,
    CeilingCracked,
    CeilingCrumbling,
    CeilingCrumbled,
}

/// <summary>
/// Here Crumble is zero, while in SporeSpawnCeilingDraw Clear is zero. The two enums do not line up
/// by value.
/// </summary>
public enum SporeSpawnCeilingMutation
{
    Crumble,
    Clear,
}

internal enum SporeSpawnCeilingSegment
{
    SpawnerClosed,
    SpawnerRelease,
    Stalk,
}

internal enum SporeSpawnCueKind
{
    WidenSway,
    ReopenToHits,
    Harden,
    RequestDeathDrops,
    SpawnHardeningDust,
    SpawnDyingExplosion,
}

/// <summary>
/// Idle is zero, so a new state stands still until a segment selects a movement.
/// </summary>
public enum SporeSpawnMovement
{
    Idle,
    Descending,
    Moving,
    SetupDeath,
    Dying,
}

/// <summary>
/// Where along the stalk a link hangs, from the ceiling down.
/// </summary>
internal enum SporeSpawnStalkPlace
{
    Ceiling,
    Quarter,
    Half,
    ThreeQuarters,
}
