using SuperMetroid.Core.Samus;

namespace SuperMetroid.Core.Gameplay;

/// <summary>
/// Keeps ammo from running out while the assist is on: the ammo Samus spends during a frame is a
/// loan, paid back when the guard completes, so each count ends the frame no lower than it began.
/// Paying back never lowers a count, so Complete may be called more than once a frame.
/// </summary>
internal sealed partial class AmmoLoanGuard
{
    private readonly SamusState? samus;
    private readonly int missiles;
    private readonly int superMissiles;
    private readonly int powerBombs;

    private AmmoLoanGuard(SamusState? samus)
    {
        this.samus = samus;
        if (samus is null) return;
        missiles = samus.Missiles;
        superMissiles = samus.SuperMissiles;
        powerBombs = samus.PowerBombs;
    }

    /// <summary>Begins a frame's loan; with the assist off the guard pays back nothing.</summary>
    public static AmmoLoanGuard Begin(bool ammoNeverRunsOut, SamusState samus)
    {
        Ensure.NotNull(samus, nameof(samus));
        return new AmmoLoanGuard(ammoNeverRunsOut ? samus : null);
    }

    public void Complete()
    {
        if (samus is null) return;
        samus.Missiles = Math.Max(samus.Missiles, missiles);
        samus.SuperMissiles = Math.Max(samus.SuperMissiles, superMissiles);
        samus.PowerBombs = Math.Max(samus.PowerBombs, powerBombs);
    }
}
