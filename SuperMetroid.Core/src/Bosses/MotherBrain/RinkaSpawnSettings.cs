/*
 * Rinka spawn settings come in two kinds: sharing spawn points from a given start point, or one
 * shared instance meaning the Rinka keeps its own placement.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Rooms;

namespace SuperMetroid.Core.Bosses.MotherBrain;

internal abstract partial record RinkaSpawnSettings : EnemySpawnSettings
{
    /// <summary>
    /// Only the nested records can call this private constructor, so no other code can add a third
    /// kind.
    /// </summary>
    private RinkaSpawnSettings()
    {
    }

    internal sealed partial record SharingPoints(RinkaSpawnPoint Start) : RinkaSpawnSettings;

    private sealed partial record OwnPlacement : RinkaSpawnSettings;
    
    /// <summary>
    /// The record holding this case is private, so this single instance is the only way to get it
    /// from outside.
    /// </summary>
    internal static RinkaSpawnSettings AtOwnPlacement { get; } = new OwnPlacement();
}
