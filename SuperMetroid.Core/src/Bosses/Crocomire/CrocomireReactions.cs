/*
 * Names four Crocomire reactions through EnemyReaction.OfSpecies and groups the three shot
 * reactions into OwnShots. ClawTouch is left out of that list.
 */
using System.Collections.Generic;
using SuperMetroid.Core.Enemies;

namespace SuperMetroid.Core.Bosses.Crocomire;

/// <summary>Crocomire reaction class assignments and reactions it projects elsewhere.</summary>
static partial class CrocomireReactions
{
    internal static EnemyReaction ClawTouch { get; } = EnemyReaction.OfSpecies("Crocomire.ClawTouch");

    internal static EnemyReaction AbsorbedShot { get; } = EnemyReaction.OfSpecies("Crocomire.AbsorbedShot");

    internal static EnemyReaction DustShot { get; } = EnemyReaction.OfSpecies("Crocomire.DustShot");

    internal static EnemyReaction MouthShot { get; } = EnemyReaction.OfSpecies("Crocomire.MouthShot");

    /// <summary>
    /// Static initializers run in textual order, so this list must stay below the three properties
    /// it reads. If it moved above them, it would capture them before they are assigned.
    /// </summary>
    internal static IReadOnlyList<EnemyReaction> OwnShots { get; } = [AbsorbedShot, DustShot, MouthShot];
}
