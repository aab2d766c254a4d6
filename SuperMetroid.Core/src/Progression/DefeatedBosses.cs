namespace SuperMetroid.Core.Progression;

/// <summary>The bosses defeated in one area, one bit a kind.</summary>
[Flags]
public enum DefeatedBosses
{
    None = 0,
    AreaBoss = 1,
    AreaMiniBoss = 2,
    AreaTorizo = 4,
}
