/*
 * Holds two kinds of gameplay state: a record of what a gameplay session carries forward (frame
 * clock, shared game state, compatibility data and audio queues) and a class describing which
 * per-frame duties the current update owner performs. Each owner is one of the static instances
 * below, with its six flags fixed at construction. Callers check the flags instead of branching on
 * which owner is active.
 */
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Runtime;

internal sealed partial record GameplaySessionCarryover : IStateGraphNode
{
    /// <summary>
    /// All four members are required, so any object initializer must set each of them or it will
    /// not compile.
    /// </summary>
    public required FrameClock Clock { get; init; }

    public required SharedGameStateCarryover GameState { get; init; }

    public required CompatibilityKeptAcrossGames Compatibility { get; init; }

    public required AudioQueues Audio { get; init; }
}

public sealed partial class GameplayUpdateOwner : IStateGraphNode
{
    /// <summary>
    /// The constructor is private, so owners can only be created inside this class, as the static
    /// instances below.
    /// </summary>
    private GameplayUpdateOwner()
    {
    }

    /// <summary>
    /// Each flag has a private init, so it can only be set in this class's initializers and stays
    /// unchanged afterwards.
    /// </summary>
    public bool CountsPlayTime { get; private init; }

    public bool RunsLowHealthCheck { get; private init; }

    public bool ShowsHeldEscapeTimer { get; private init; }

    public bool IsMainGameplay { get; private init; }

    public bool MayReturnToTimeUp { get; private init; }

    public bool EntersOutOfHealthRoute { get; private init; }

    /// <summary>
    /// Counts as main gameplay but skips the low-health check and never enters the out-of-health
    /// route, unlike MainGameplay.
    /// </summary>
    public static GameplayUpdateOwner RuntimeOnlyHost { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = false,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = true,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    /// <summary>
    /// Uses the same flags as LeavingZebes: it counts time and runs the low-health check, but is
    /// not main gameplay and cannot enter the out-of-health route.
    /// </summary>
    public static GameplayUpdateOwner FadeIn { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    public static GameplayUpdateOwner MainGameplay { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = true,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = true
    };

    /// <summary>
    /// Uses the same flags as PauseBrightening and ReserveRefill.
    /// </summary>
    public static GameplayUpdateOwner PauseDarkening { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = true
    };

    public static GameplayUpdateOwner PauseBrightening { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = true
    };

    /// <summary>
    /// The only owner with MayReturnToTimeUp set to false.
    /// </summary>
    public static GameplayUpdateOwner TimeUpWhiteOut { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = false,
        EntersOutOfHealthRoute = true
    };

    /// <summary>
    /// The only owner that shows the held escape timer.
    /// </summary>
    public static GameplayUpdateOwner CeresDeparture { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = true,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    /// <summary>
    /// Death and AttractDemo are the only owners that stop counting play time.
    /// </summary>
    public static GameplayUpdateOwner Death { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = false,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    public static GameplayUpdateOwner LeavingZebes { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    /// <summary>
    /// Also skips the low-health check, so this owner performs none of the checked duties except
    /// MayReturnToTimeUp.
    /// </summary>
    public static GameplayUpdateOwner AttractDemo { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = false,
        RunsLowHealthCheck = false,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = false
    };

    public static GameplayUpdateOwner ReserveRefill { get; } = new GameplayUpdateOwner
    {
        CountsPlayTime = true,
        RunsLowHealthCheck = true,
        ShowsHeldEscapeTimer = false,
        IsMainGameplay = false,
        MayReturnToTimeUp = true,
        EntersOutOfHealthRoute = true
    };
}
