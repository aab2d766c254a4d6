/*
 * Pairs each of five boss body owners with a string key and wraps the map as their installed keys.
 */
namespace SuperMetroid.Core.Enemies.BossBodies;

/// <summary>The installed keys of the boss body owners.</summary>
internal static partial class BossBodyOwnerKeys
{
    /// <summary>
    /// Built once, on first use; each key spells its owner's member name.
    /// </summary>
    internal static InstalledKeys<BossBodyOwner> Installed { get; } = new(new Dictionary<BossBodyOwner, string>
    {
        [BossBodyOwner.Kraid] = "Kraid",
        [BossBodyOwner.Phantoon] = "Phantoon",
        [BossBodyOwner.Draygon] = "Draygon",
        [BossBodyOwner.Crocomire] = "Crocomire",
        [BossBodyOwner.MotherBrain] = "MotherBrain",
    });
}
