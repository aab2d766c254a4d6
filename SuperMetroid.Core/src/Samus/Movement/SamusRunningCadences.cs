using SuperMetroid.Core.Compatibility;
using D = SuperMetroid.Core.Samus.Movement.SamusRunningCadenceDefinitions;

namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// $9A100A..., the routine between the result calculator and the
/// frame counter's cache: coarse loop index = boost / cycle, the
/// screen shake started at stage 0 when the index read one or two,
/// the door colour cycled on wrap, and one cadence queued every pass
/// — $9466→ the ordinary entry, or $946B → the frame counter's
/// dispatch index → clocking rate → cadence (9476-9488 are the same
/// steps run unconditionally). No cadence is queued while Samus
/// holds the full-speed boost (its queue group above silenced
/// already), and the result calculator runs regardless, so the
/// coarse index keeps its own zero.
/// </summary>
internal static partial class SamusRunningCadences
{
    /// <summary>
    /// Restart must be non-null, and echo is handed on untouched. The result is either the
    /// unauthored cadence or the authored cadence for the stage the restart picks.
    /// </summary>
    internal static SpeedBoostCadence CadenceAfterEcho(
        BoostRestartAfterEcho restart,
        SoundQueueAdmission echo)
    {
        Ensure.NotNull(restart, nameof(restart));
        return restart.PicksUnauthoredCadence(echo)
            ? SpeedBoostCadence.Unauthored
            : StageCadence(restart.AuthoredStageAfterEcho(echo));
    }

    /// <summary>
    /// The stage must be 0 to 4, since any other value indexes past the five-slot array and throws.
    /// </summary>
    internal static SpeedBoostCadence StageCadence(int stage) =>
        CadenceOfStage[stage];

    /// <summary>
    /// Each of Samus's authored boost stages' running cadence, named in the
    /// timings rather than indexed off them: the stage a cadence looks up is
    /// the selector the timing carries, and every stage must be named exactly
    /// once so that each cadence answers for the stage it times. This class
    /// selects the five spacings stage zero through four run.
    /// </summary>
    private static SpeedBoostCadence[] StagesOf(
            IReadOnlyDictionary<SamusRunningCadence, SamusRunningCadenceTiming> timings)
    {
        // There are five slots, one for each of stages 0 through 4. With the table as shown,
        // BoostStage0 through BoostStage4 name 0, 1, 2, 3 and 4 once each.
        SpeedBoostCadence[] stages = new SpeedBoostCadence[5];
        // This tracks the slots already written, so a duplicate is caught instead of silently
        // overwriting an earlier stage.
        bool[] named = new bool[stages.Length];
        foreach (SamusRunningCadenceTiming timing in timings.Values)
        {
            // A timing whose Boost is not a stage timing has no slot and is skipped.
            if (timing.Boost is not SamusBoostStageTiming boost) continue;
            // A stage that is out of range or repeated makes the load fail, so every slot is
            // written at most once.
            if (boost.Stage >= stages.Length || named[boost.Stage])
            {
                throw new InvalidDataException(
                    $"The running cadences name boost stage {boost.Stage} outside the authored stages or twice.");
            }
            stages[boost.Stage] = SpeedBoostCadence.Authored(timing, boost);
            named[boost.Stage] = true;
        }

        // A slot nobody wrote would still be null. The lowest missing stage is reported instead,
        // so the returned array has no gaps.
        int unnamed = Array.IndexOf(named, false);
        if (unnamed >= 0)
        {
            throw new InvalidDataException($"The running cadences name no boost stage {unnamed}.");
        }

        return stages;
    }

    /// <summary>The ordinary clocking's delay at the given frame.</summary>
    internal static int OrdinaryDelay(int frame) => D.Timings[SamusRunningCadence.Ordinary].Delays[frame];

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(SamusRunningCadences))) return;
        __registry.Name(typeof(SamusRunningCadences), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadences", Array.Empty<Type>()));
        __registry.Array<SpeedBoostCadence>();
        __registry.Array<SpeedBoostCadence>();
        // CadenceOfStage is also read through a lambda, after the array type it holds has been
        // registered.
        __registry.Catalog(typeof(SamusRunningCadences), new StateGraphName("SuperMetroid.Core.Samus.Movement.SamusRunningCadences", Array.Empty<Type>()), new StateGraphCatalogMember[]{
            new StateGraphCatalogMember(nameof(CadenceOfStage), () => CadenceOfStage)
        });
    }

    /// <summary>
    /// This is built when the class is first initialized. A malformed timing table throws there and
    /// reaches callers as a TypeInitializationException on first use.
    /// </summary>
    private static readonly SpeedBoostCadence[] CadenceOfStage = StagesOf(D.Timings);
}
