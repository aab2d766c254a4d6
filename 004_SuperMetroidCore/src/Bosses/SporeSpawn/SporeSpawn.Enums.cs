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
