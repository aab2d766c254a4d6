/*
 * Gathers, per Samus, the objects that carry item behavior between rooms or share counts, each
 * exposed as a required init-only property. ForNewSamus is the factory that builds and wires a
 * fresh set.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Samus.Abilities;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Items whose behavior comes from
/// carrying between rooms or picking up. Created once per Samus.
/// </summary>
[StateGraph]
internal sealed partial class SamusCompatibility
{
    /// <summary>
    /// Being required and init-only, every property must be set in the object initializer and
    /// cannot be reassigned afterwards.
    /// </summary>
    public required ProjectileLaunchInheritance LaunchInheritance { get; init; }

    public required SuitPickupSparkCarryover<SamusSuitPickupStage>
        SparkCarryover
    { get; init; }

    public required CrashOrbitTravelCarryover CrashOrbitTravel { get; init; }

    public required SharedEscapeAndDrainCount<SamusSuitPickupStage>
        EscapeAndDrainCount
    { get; init; }

    public required SharedHurtFlashCount HurtFlash { get; init; }

    public required BreathBubbleAndLavaSprayWaits EffectWaits { get; init; }

    public required WaterSpeedsInAir<SamusMovementType, SamusHorizontalSpeeds>
        WaterSpeedsInAir
    { get; init; }

    public required BoostRestartAfterEcho BoostRestart { get; init; }

    public static SamusCompatibility ForNewSamus()
    {
        // One stage order, built from the beam definitions, is passed to both SparkCarryover and
        // EscapeAndDrainCount, so both read the same ordering instance.
        SuitPickupStageOrder<SamusSuitPickupStage> stageOrder =
            new(SuitPickupBeamDefinitions.StageOrder);
        // Every required property is assigned here; leaving any one out makes this initializer
        // fail to compile.
        return new()
        {
            LaunchInheritance = new ProjectileLaunchInheritance(),
            SparkCarryover = new SuitPickupSparkCarryover<SamusSuitPickupStage>(
                stageOrder),
            CrashOrbitTravel = new CrashOrbitTravelCarryover(),
            EscapeAndDrainCount =
                new SharedEscapeAndDrainCount<SamusSuitPickupStage>(stageOrder),
            HurtFlash = new SharedHurtFlashCount(),
            EffectWaits = new BreathBubbleAndLavaSprayWaits(),
            WaterSpeedsInAir = new WaterSpeedsInAir<SamusMovementType, SamusHorizontalSpeeds>(
                SamusHorizontalSpeedDefinitions.WaterSpeedsInAir),
            BoostRestart = new BoostRestartAfterEcho(5)
        };
    }
}
