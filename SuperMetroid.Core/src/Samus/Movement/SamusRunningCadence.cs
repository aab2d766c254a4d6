namespace SuperMetroid.Core.Samus.Movement;

/// <summary>
/// The samus running cadence: Ordinary, BoostStage0, BoostStage1, BoostStage2, BoostStage3, BoostStage4.
/// </summary>
public enum SamusRunningCadence
{
    Ordinary,
    BoostStage0,
    BoostStage1,
    BoostStage2,
    BoostStage3,
    BoostStage4,
}
