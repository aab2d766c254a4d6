using System.Collections.Frozen;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Artwork;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.Torizo;

/// <summary>Drop chances and burst size of the Torizo's Chozo orbs.</summary>
internal static partial class TorizoChozoOrbDefinitions
{
    /// <summary>Drop chances of the golden Torizo's Chozo orbs.</summary>
    internal static readonly EnemyDropChances GoldenTorizoOrbDropChances = new(
        missile: 30,
        superMissile: 30,
        powerBomb: 50,
        smallEnergy: 60,
        bigEnergy: 85,
        nothing: 0);

    /// <summary>Drop chances of the bomb Torizo's Chozo orbs.</summary>
    internal static readonly EnemyDropChances BombTorizoOrbDropChances = new(
        missile: 116,
        superMissile: 20,
        powerBomb: 65,
        smallEnergy: 54,
        bigEnergy: 0,
        nothing: 0);

    /// <summary>Number of orbs in one bomb Torizo burst.</summary>
    internal const int BombTorizoOrbsPerBurst = 3;

    #region State Graph Methods

    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(TorizoChozoOrbDefinitions)))
        {
            return;
        }
        
        // This static class holds only read-only definitions, so it registers a name and writes no
        // fields.
        __registry.Name(
            typeof(TorizoChozoOrbDefinitions),
            new StateGraphName(
                "SuperMetroid.Core.Bosses.Torizo.TorizoChozoOrbDefinitions",
                []
            )
        );
    }
    #endregion # State Graph Methods
}
