using System.Diagnostics.CodeAnalysis;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies.Dragon;

/// <summary>
/// The Dragon's facing-dependent animation segments.
/// </summary>
internal static partial class DragonPhases
{
    /// <summary>
    /// The idle segment for a Dragon facing the given direction:
    /// <see cref="DragonSegment.IdleFacingRight"/> when facing right and
    /// <see cref="DragonSegment.IdleFacingLeft"/> otherwise.
    /// </summary>
    internal static DragonSegment Idle(HorizontalDirection facing) =>
        facing is HorizontalDirection.Right
            ? DragonSegment.IdleFacingRight
            : DragonSegment.IdleFacingLeft;

    /// <summary>
    /// The wing segment for a Dragon facing the given direction:
    /// <see cref="DragonSegment.WingsFacingRight"/> when facing right and
    /// <see cref="DragonSegment.WingsFacingLeft"/> otherwise.
    /// </summary>
    internal static DragonSegment Wings(HorizontalDirection facing) =>
        facing is HorizontalDirection.Right
            ? DragonSegment.WingsFacingRight
            : DragonSegment.WingsFacingLeft;

    /// <summary>
    /// The attacking segment for a Dragon facing the given direction:
    /// <see cref="DragonSegment.AttackingFacingRight"/> when facing right and
    /// <see cref="DragonSegment.AttackingFacingLeft"/> otherwise.
    /// </summary>
    internal static DragonSegment Attacking(HorizontalDirection facing) =>
        facing is HorizontalDirection.Right
            ? DragonSegment.AttackingFacingRight
            : DragonSegment.AttackingFacingLeft;

    /// <summary>
    /// Each selector above treats every facing other than Right as left, so any other direction
    /// gets the left-facing segment.
    /// </summary>
    [SuppressMessage(
        "Maintainability",
        "CA1502:Avoid excessive complexity",
        Justification = "A state-graph catalog registers exactly its " +
            "declared members; its length grows linearly with those members.")]
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(DragonPhases)))
        {
            return;
        }

        // Only the name is registered; the selectors are pure functions of facing and hold no
        // state.
        __registry.Name(typeof(DragonPhases), new StateGraphName("SuperMetroid.Core.Enemies.Dragon.DragonPhases"));
    }
}
