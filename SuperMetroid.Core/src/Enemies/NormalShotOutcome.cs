namespace SuperMetroid.Core.Enemies;

internal readonly partial record struct NormalShotOutcome(NormalShotHit Hit, int HealthLost);
