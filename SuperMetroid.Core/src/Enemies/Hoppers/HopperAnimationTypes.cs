/*
 * Maps every combination of hopper kind, mounting surface and hopping phase to the sprite segment
 * it plays. HopperAnimationDefinitions holds the flat table, with sixteen entries covering four
 * kinds on two surfaces in two phases. HopperAnimationChoices wraps that table in three nested
 * IdentityTables keyed by kind, then surface, then phase, and its innermost factory reads the flat
 * table. Callers go through Animation, which walks the nested tables in that order.
 */
using System.Collections.Generic;

namespace SuperMetroid.Core.Enemies.Hoppers;

internal static partial class HopperAnimationDefinitions
{
    /// <summary>
    /// Entries are read back with a freshly constructed key, so lookups depend on
    /// HopperAnimationKey comparing equal by its kind, surface and phase values. A combination
    /// missing from this table makes the Dictionary indexer throw KeyNotFoundException whenever the
    /// innermost factory below asks for it.
    /// </summary>
    internal static readonly Dictionary<HopperAnimationKey, HopperSegment> Animations = new()
    {
        [new(HopperKind.Sidehopper, HopperSurface.Floor, HopperPhase.Jumping)] = HopperSegment.SidehopperFloorJumping,
        [new(HopperKind.Sidehopper, HopperSurface.Floor, HopperPhase.Landed)] = HopperSegment.SidehopperFloorLanded,
        [new(HopperKind.Sidehopper, HopperSurface.Ceiling, HopperPhase.Jumping)] = HopperSegment.SidehopperCeilingJumping,
        [new(HopperKind.Sidehopper, HopperSurface.Ceiling, HopperPhase.Landed)] = HopperSegment.SidehopperCeilingLanded,
        [new(HopperKind.LargeSidehopper, HopperSurface.Floor, HopperPhase.Jumping)] = HopperSegment.LargeSidehopperFloorJumping,
        [new(HopperKind.LargeSidehopper, HopperSurface.Floor, HopperPhase.Landed)] = HopperSegment.LargeSidehopperFloorLanded,
        [new(HopperKind.LargeSidehopper, HopperSurface.Ceiling, HopperPhase.Jumping)] = HopperSegment.LargeSidehopperCeilingJumping,
        [new(HopperKind.LargeSidehopper, HopperSurface.Ceiling, HopperPhase.Landed)] = HopperSegment.LargeSidehopperCeilingLanded,
        [new(HopperKind.LargeDessgeega, HopperSurface.Floor, HopperPhase.Jumping)] = HopperSegment.LargeDessgeegaFloorJumping,
        [new(HopperKind.LargeDessgeega, HopperSurface.Floor, HopperPhase.Landed)] = HopperSegment.LargeDessgeegaFloorLanded,
        [new(HopperKind.LargeDessgeega, HopperSurface.Ceiling, HopperPhase.Jumping)] = HopperSegment.LargeDessgeegaCeilingJumping,
        [new(HopperKind.LargeDessgeega, HopperSurface.Ceiling, HopperPhase.Landed)] = HopperSegment.LargeDessgeegaCeilingLanded,
        [new(HopperKind.Dessgeega, HopperSurface.Floor, HopperPhase.Jumping)] = HopperSegment.DessgeegaFloorJumping,
        [new(HopperKind.Dessgeega, HopperSurface.Floor, HopperPhase.Landed)] = HopperSegment.DessgeegaFloorLanded,
        [new(HopperKind.Dessgeega, HopperSurface.Ceiling, HopperPhase.Jumping)] = HopperSegment.DessgeegaCeilingJumping,
        [new(HopperKind.Dessgeega, HopperSurface.Ceiling, HopperPhase.Landed)] = HopperSegment.DessgeegaCeilingLanded
    };
}

internal static partial class HopperAnimationChoices
{
    // Outer branch: species variant.
    // Middle branch: mounting surface.
    // Inner branch: hopping phase.
    // Leaf: sprite segment.
    private static readonly IdentityTable<HopperKind, IdentityTable<HopperSurface, IdentityTable<HopperPhase, HopperSegment>>> Animations =
        new IdentityTable<HopperKind, IdentityTable<HopperSurface, IdentityTable<HopperPhase, HopperSegment>>>(
            kind => new IdentityTable<HopperSurface, IdentityTable<HopperPhase, HopperSegment>>(
                surface => new IdentityTable<HopperPhase, HopperSegment>(
                    phase => HopperAnimationDefinitions.Animations[new HopperAnimationKey(kind, surface, phase)])));

    /// <summary>
    /// Indexes the nested tables from outer to inner, so the argument order must match the nesting.
    /// For example, Animation(HopperKind.Dessgeega, HopperSurface.Ceiling, HopperPhase.Landed)
    /// picks the Dessgeega table, then its ceiling table, then the landed leaf, and yields
    /// HopperSegment.DessgeegaCeilingLanded.
    /// </summary>
    internal static HopperSegment Animation(HopperKind kind, HopperSurface surface, HopperPhase phase) =>
        Animations[kind][surface][phase];
}
