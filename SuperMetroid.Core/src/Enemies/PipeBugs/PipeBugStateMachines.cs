namespace SuperMetroid.Core.Enemies.PipeBugs;

/// <summary>
/// Each kind has four segments, with the left pair before the right pair. Inserting a member shifts
/// the integer values of every later one.
/// </summary>
public enum PipeBugSegment
{
    ZebRisingLeft,
    ZebShootingLeft,
    ZebRisingRight,
    ZebShootingRight,
    ZebboRisingLeft,
    ZebboShootingLeft,
    ZebboRisingRight,
    ZebboShootingRight,
    GametRisingLeft,
    GametFlyingLeft,
    GametRisingRight,
    GametFlyingRight,
    GeegaFlyingLeft,
    GeegaArcingLeft,
    GeegaFlyingRight,
    GeegaArcingRight
}

/// <summary>
/// Yellow Brinstar pipe bug behavior states.
/// </summary>
public enum YellowPipeBugAction
{
    WaitForSamus,
    EmergenceDelay,
    Fly,
    FlyAfterArc,
    ArcDipping,
    ArcClimbing,
}

/// <summary>
/// Brinstar pipe bug variants implemented by this state machine.
/// </summary>
internal enum BrinstarPipeBugKind
{
    Weak,
    Strong,
}

/// <summary>
/// Brinstar pipe bug behavior states.
/// </summary>
public enum BrinstarPipeBugAction
{
    /// <summary>
    /// WaitUntilOnScreen is the default value because it is the first member.
    /// </summary>
    WaitUntilOnScreen,
    WaitForSamus,
    Emerge,
    FlyHorizontally,
    RespawnDelay,
}

/// <summary>
/// Norfair pipe bug behavior states.
/// </summary>
public enum NorfairPipeBugAction
{
    WaitForFormation,
    WaitForSamus,
    Rise,
    LeaderStagger,
    Stagger,
    Fly,
    WaitForStagger,
}
