/*
 * Pairs each listed area boss with two facts: whether an X-ray keeps the background while that
 * boss is involved, and which defeated-boss flag records its defeat.
 */
using System.Diagnostics.CodeAnalysis;

namespace SuperMetroid.Core.Progression;

internal sealed partial record AreaBossDefinition(bool XrayKeepsBackground, DefeatedBosses RecordedAs);

internal static partial class AreaBossDefinitions
{
    /// <summary>
    /// Five of the ten entries keep the X-ray background: Kraid, Crocomire, Phantoon, Draygon and
    /// Mother Brain. Torizo alone records as AreaTorizo; Spore Spawn, Crocomire and Botwoon record
    /// as AreaMiniBoss; the rest record as AreaBoss.
    /// </summary>
    internal static readonly IdentityTable<AreaBoss, AreaBossDefinition> Bosses = new(
        new Dictionary<AreaBoss, AreaBossDefinition>
        {
            [AreaBoss.CeresRidley] = new(XrayKeepsBackground: false, DefeatedBosses.AreaBoss),
            [AreaBoss.Torizo] = new(XrayKeepsBackground: false, DefeatedBosses.AreaTorizo),
            [AreaBoss.Kraid] = new(XrayKeepsBackground: true, DefeatedBosses.AreaBoss),
            [AreaBoss.SporeSpawn] = new(XrayKeepsBackground: false, DefeatedBosses.AreaMiniBoss),
            [AreaBoss.Ridley] = new(XrayKeepsBackground: false, DefeatedBosses.AreaBoss),
            [AreaBoss.Crocomire] = new(XrayKeepsBackground: true, DefeatedBosses.AreaMiniBoss),
            [AreaBoss.Phantoon] = new(XrayKeepsBackground: true, DefeatedBosses.AreaBoss),
            [AreaBoss.Draygon] = new(XrayKeepsBackground: true, DefeatedBosses.AreaBoss),
            [AreaBoss.Botwoon] = new(XrayKeepsBackground: false, DefeatedBosses.AreaMiniBoss),
            [AreaBoss.MotherBrain] = new(XrayKeepsBackground: true, DefeatedBosses.AreaBoss),
        });
}
