using System;

namespace SuperMetroid.Core.Compatibility;

/// <summary>
/// What a boost-restart instruction does after its echo's sound request: which cadence stage it finds, and how a boost's run
/// countdown steps down through the authored stages.
/// </summary>
public sealed partial class BoostRestartAfterEcho
{
    /// <summary>The value the run countdown is set to when a boost goes down a stage.</summary>
    public const int CountdownAfterBorrow = 255;

    /// <summary>The cadence stage found when the echo was turned away.</summary>
    public const int TurnedAwayEchoStage = 3;

    private readonly int _authoredStages;

    /// <summary>How many authored cadence stages there are; at least four.</summary>
    public BoostRestartAfterEcho(int authoredStages) =>
        _authoredStages = Ensure.BetweenInclusive(4, int.MaxValue, authoredStages,
            nameof(authoredStages));

    /// <summary>Whether the echo was admitted with as many requests waiting as there are authored stages, so that an unauthored
    /// cadence stage is picked.</summary>
    public bool PicksUnauthoredCadence(SoundQueueAdmission echo) =>
        echo.IsAdmitted && RequireAdmitted(echo).Occupancy == _authoredStages;

    /// <summary>The authored cadence stage found after the echo: the turned-away stage when the echo was not admitted, otherwise
    /// the number of requests waiting. Rejected when the echo picks the unauthored cadence instead.</summary>
    public int AuthoredStageAfterEcho(SoundQueueAdmission echo)
    {
        // A turned-away echo never has its Occupancy checked, and stage 3 is always authored
        // because there are at least four stages.
        if (!echo.IsAdmitted)
        {
            return TurnedAwayEchoStage;
        }
        // RequireAdmitted has already thrown for occupancy above the stage count, so only equal
        // occupancy reaches the throw. That matches PicksUnauthoredCadence.
        if (RequireAdmitted(echo).Occupancy < _authoredStages)
        {
            return echo.Occupancy;
        }
        throw new System.InvalidOperationException(
            "The echo's sound request found every authored stage waiting: it picks the unauthored cadence.");
    }

    /// <summary>The stage and countdown after one run: the countdown drops by one while it lasts, and when it has run out the
    /// boost goes down one stage with the countdown set anew. A stage-zero boost with no runs left is rejected.</summary>
    public BoostRunCountdown CountDownOneRun(int stage, int countdown)
    {
        Ensure.BetweenInclusive(0, _authoredStages - 1, stage, nameof(stage));
        Ensure.BetweenInclusive(0, CountdownAfterBorrow, countdown, nameof(countdown));
        // Stage 2 with countdown 5 gives stage 2 with countdown 4. Stage 2 with countdown 0 gives
        // stage 1 with countdown 255. After a borrow, 256 more runs pass before the next one.
        if (countdown > 0)
        {
            return new BoostRunCountdown(stage, countdown - 1);
        }
        if (stage > 0)
        {
            return new BoostRunCountdown(stage - 1, CountdownAfterBorrow);
        }
        throw new System.InvalidOperationException(
            "A stage-zero Speed Booster boost with no runs left has no stage to go down from.");
    }

    private SoundQueueAdmission RequireAdmitted(SoundQueueAdmission admission)
    {
        // Occupancy above the stage count is rejected rather than clamped. PicksUnauthoredCadence
        // reaches this only for admitted echoes.
        if (admission.Occupancy > _authoredStages)
        {
            throw new System.InvalidOperationException(
                $"The echo's sound request was admitted with {admission.Occupancy} requests waiting, more than its priority admits.");
        }
        return admission;
    }
}
