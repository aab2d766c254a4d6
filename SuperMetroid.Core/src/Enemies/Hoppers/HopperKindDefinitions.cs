/*
 * Maps enemy definition IDs to hopper kinds. The regular and Tourian large sidehopper IDs share
 * LargeSidehopper, and an ID missing from the table has no kind.
 */
using System.Collections.Generic;


namespace SuperMetroid.Core.Enemies.Hoppers;

internal static partial class HopperKindDefinitions
{
    internal static readonly Dictionary<EnemyDefinitionId, HopperKind> Kinds = new()
    {
        [EnemyDefinitionId.Sidehopper] = HopperKind.Sidehopper,
        [EnemyDefinitionId.SidehopperLarge] = HopperKind.LargeSidehopper,
        [EnemyDefinitionId.SidehopperTourian] = HopperKind.LargeSidehopper,
        [EnemyDefinitionId.DessgeegaLarge] = HopperKind.LargeDessgeega,
        [EnemyDefinitionId.Dessgeega] = HopperKind.Dessgeega,
    };
}
