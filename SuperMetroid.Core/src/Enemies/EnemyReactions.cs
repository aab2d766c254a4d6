/*
 * Describes how an enemy reacts to a power bomb: an optional test for skipping a placed enemy,
 * optional stages that replace or follow the common handling, and a lethal mode chosen from record
 * variants, two of which carry their own stage.
 */
namespace SuperMetroid.Core.Enemies;

using SuperMetroid.Core;

internal sealed partial class EnemyPowerBombReaction
{
    internal Func<RoomEnemyPlace, bool>? SkipsEnemy { get; init; }
    internal EnemyPowerBombStage? ReplacesCommon { get; init; }
    /// <summary>
    /// Defaults to the shared Generic instance when an object initializer leaves it unset.
    /// </summary>
    internal EnemyPowerBombLethal Lethal { get; init; } =
        EnemyPowerBombLethal.Generic;
    internal EnemyPowerBombStage? AfterCommon { get; init; }
}

internal abstract partial record EnemyPowerBombLethal
{
    internal static EnemyPowerBombLethal Generic { get; } =
        new GenericDeath();
    internal static EnemyPowerBombLethal SpeciesOwned { get; } =
        new SpeciesOwnedDeath();
    private sealed partial record GenericDeath : EnemyPowerBombLethal;
    internal sealed partial record SpeciesOwnedDeath : EnemyPowerBombLethal;
    internal sealed partial record AfterStage(EnemyPowerBombStage Stage)
        : EnemyPowerBombLethal;
    internal sealed partial record Replaced(EnemyPowerBombStage Death)
        : EnemyPowerBombLethal;
}
