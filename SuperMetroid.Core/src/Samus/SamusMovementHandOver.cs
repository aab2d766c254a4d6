/*
 * Releases movement ownership from competing Samus movement controllers at transition points. Each
 * entry point names a transition and calls RelinquishMovement on the shinespark, crystal flash,
 * Draygon-grab or drained controller it conflicts with. Six of them share EndSparkAndCrystalFlash.
 */
using SuperMetroid.Core;
using SuperMetroid.Core.Samus.Movement;

namespace SuperMetroid.Core.Samus;

/// <summary>
/// Shared movement hand-off policy between super-jump sources and post-movement consumers.
/// </summary>
internal static partial class SamusMovementHandOver
{
    internal static void ToShinespark(SamusState samus)
    {
        Ensure.NotNull(samus, "samus").CrystalFlash.RelinquishMovement();
    }

    internal static void ToDraygonHold(SamusState samus)
    {
        Ensure.NotNull(samus, "samus").CrystalFlash.RelinquishMovement();
    }

    internal static void ToCrystalFlash(SamusState samus)
    {
        // Crystal flash takes movement from three controllers, while ToShinespark and
        // ToDraygonHold release only crystal flash.
        Ensure.NotNull(samus, "samus");
        samus.Shinespark.RelinquishMovement();
        samus.DraygonGrabbed.RelinquishMovement();
        samus.Drained.RelinquishMovement();
    }

    internal static void ToCeresRidleyEjection(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void ToBombJump(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void ToDrained(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void ToXray(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void ToElevator(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void FromDraygonHold(SamusState samus)
    {
        EndSparkAndCrystalFlash(samus);
    }

    internal static void FromKnockback(SamusState samus)
    {
        Ensure.NotNull(samus, "samus");
        // Unlike FromXray, knockback checks OwnsMovement first and releases a shinespark only when
        // it currently owns movement.
        if (samus.Shinespark.OwnsMovement)
        {
            samus.Shinespark.RelinquishMovement();
        }
    }

    internal static void FromShinespark(SamusState samus)
    {
        // Ending a shinespark releases the drained controller, not the shinespark itself.
        Ensure.NotNull(samus, "samus").Drained.RelinquishMovement();
    }

    internal static void FromXray(SamusState samus)
    {
        Ensure.NotNull(samus, "samus").Shinespark.RelinquishMovement();
    }

    /// <summary>
    /// Releases shinespark before crystal flash, for the six transitions that call it.
    /// </summary>
    private static void EndSparkAndCrystalFlash(SamusState samus)
    {
        Ensure.NotNull(samus, "samus");
        samus.Shinespark.RelinquishMovement();
        samus.CrystalFlash.RelinquishMovement();
    }
}
