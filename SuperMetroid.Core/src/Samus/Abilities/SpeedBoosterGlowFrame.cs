using System.Collections.Concurrent;
using System.Collections.Immutable;
using SuperMetroid.Core.Progression;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Poses;

namespace SuperMetroid.Core.Samus.Abilities;

/// <summary>
/// The inputs of the Speed Booster spin glow determination.
/// </summary>
public readonly partial record struct SpeedBoosterGlowFrame : IStateGraphNode
{
    /// <summary>The movement type of the current pose.</summary>
    public required SamusMovementType MovementType { get; init; }

    /// <summary>
    /// Where the current spinning animation stands with respect to the glow.
    /// </summary>
    public required SpinGlowPlace SpinPlace { get; init; }

    /// <summary>
    /// The items Samus has equipped.
    /// </summary>
    public required SamusEquipmentFlags EquippedItems { get; init; }

    /// <summary>
    /// Whether the active Speed Booster glow is suppressed on this frame.
    /// </summary>
    public required bool SuppressActiveSpeedBoosterGlow { get; init; }

    /// <summary>
    /// Whether the bottom boundary is submerged on this frame.
    /// </summary>
    public required bool BottomBoundarySubmerged { get; init; }

    /// <summary>
    /// Reads a spinning pose's current animation frame into the glow's terms.
    /// </summary>
    internal static SpinGlowPlace SpinPlaceOf(SamusState samus, SamusMovementType movementType)
    {
        // Checked before any animation state is read.
        Ensure.NotNull(samus, nameof(samus));

        if (movementType == SamusMovementType.SpinJumping)
        {
            // Tested before the reached check below, so the spin-start frame always counts as
            // Restarting.
            if (samus.AnimationIsOn(SamusAnimationFrames.ScrewAttackSpinStart))
                return SpinGlowPlace.Restarting;
            // From the wall-jump-ready frame onward the spin shows normal colours; earlier frames
            // glow.
            return samus.AnimationHasReached(SamusAnimationFrames.ScrewAttackWallJumpReady)
                ? SpinGlowPlace.ShowsNormalColours
                : SpinGlowPlace.Glowing;
        }

        if (movementType == SamusMovementType.WallJumping)
        {
            // Reversed from the spin jump: glows only once the ordinary spin start is reached, and
            // earlier frames count as Restarting.
            return samus.AnimationHasReached(SamusAnimationFrames.WallJumpOrdinarySpinStart)
                ? SpinGlowPlace.Glowing
                : SpinGlowPlace.Restarting;
        }

        // Every other movement type is NotSpinning, whatever the animation frame.
        return SpinGlowPlace.NotSpinning;
    }
}
