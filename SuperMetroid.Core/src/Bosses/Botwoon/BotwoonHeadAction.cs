namespace SuperMetroid.Core.Bosses.Botwoon;

/// <summary>What Botwoon's head is doing between spits.</summary>
public enum BotwoonHeadAction
{
    AnimateFromMovement,
    AimAtSamus,
    WaitForSpitFrame,
    SpitAimedVolley,
    SpawnImmediateVolley,
    AttackCooldown,
}
