using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// The automatic reserve refill that runs once Samus's health has run out with auto reserves:
/// every update moves one unit of reserve energy into her health, sounding on every eighth frame,
/// until the reserve is empty or her health is full.
/// </summary>
internal sealed partial class SamusReserveAutoRecoveryState : IStateGraphNode
{
    private static readonly UpdateCadence RefillSound = new(8, 0);

    /// <summary>True from <see cref="Begin"/> until the step that completes the refill.</summary>
    internal bool IsRunning { get; private set; }

    internal void Begin(SamusState samus)
    {
        Ensure.NotNull(samus);
        IsRunning = true;
    }

    internal SamusReserveAutoRecoveryStep StepAfterFrame(SamusState samus, int frameCounter)
    {
        Ensure.NotNull(samus);
        if (!IsRunning)
        {
            throw new InvalidOperationException("A reserve refill is stepped only after it begins.");
        }

        if (samus.ReserveEnergy > 0 && samus.Health < samus.MaxHealth)
        {
            samus.ReserveEnergy--;
            samus.Health++;
        }

        IsRunning = samus.ReserveEnergy > 0 && samus.Health < samus.MaxHealth;
        return new SamusReserveAutoRecoveryStep(RefillSound.IsDue(frameCounter), Completed: !IsRunning);
    }
}
