namespace SuperMetroid.Core.Samus;

/// <summary>
/// The automatic reserve refill that runs, with gameplay time frozen, once Samus's health has run
/// out while her reserve tanks are set to Auto and hold energy: each frame one unit of energy goes
/// from the reserve into health, with the refill sound on the reserve refill cadence, until the
/// reserve is empty or her health is full.
/// </summary>
public sealed partial class SamusReserveAutoRecoveryState : IStateGraphNode
{
    public SamusReserveAutoRecoveryState()
    {
    }

    /// <summary>Whether a refill has begun and not yet completed.</summary>
    public bool Refilling { get; private set; }

    internal void Begin(SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        Refilling = true;
    }

    /// <summary>
    /// Moves one unit of energy from the reserve into health. The refill completes on the frame
    /// the reserve runs dry or health reaches its maximum, and that frame requests no sound.
    /// </summary>
    internal SamusReserveAutoRecoveryStep StepAfterFrame(SamusState samus, int frameCounter)
    {
        Ensure.NotNull(samus, nameof(samus));
        if (!Refilling)
        {
            throw new InvalidOperationException("A reserve refill is stepped before it has begun.");
        }

        if (samus.ReserveEnergy > 0 && samus.Health < samus.MaxHealth)
        {
            samus.ReserveEnergy--;
            samus.Health++;
        }

        bool completed = samus.ReserveEnergy <= 0 || samus.Health >= samus.MaxHealth;
        if (completed)
        {
            Refilling = false;
        }

        return new SamusReserveAutoRecoveryStep(
            !completed && SamusCadenceDefinitions.ReserveRefillSound.IsDue(frameCounter),
            completed);
    }
}
