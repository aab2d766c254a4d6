/*
 * Groups the colour-table addresses of three enemy species into nested static classes and holds
 * the colour word size they share. The outer __StateRegister names its own type and then calls
 * each nested class's __StateRegister in turn. Each nested class checks its own Begin before
 * naming itself, so it is skipped independently when Begin returns false.
 */
namespace SuperMetroid.AssetExtraction.CartridgeTables;

internal static partial class EnemySpeciesSourceDefinitions
{
    /// <summary>
    /// At 2 bytes per colour, a row of 0x10 colours spans 0x20 bytes.
    /// </summary>
    internal const int ColorWordBytes = 2;

    internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
    {
        // When Begin returns false, the early return also skips the three nested registrations
        // below.
        if (!__registry.Begin(typeof(EnemySpeciesSourceDefinitions))) { return; }
        __registry.Name(typeof(EnemySpeciesSourceDefinitions), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions", global::System.Array.Empty<global::System.Type>()));
        EnemySpeciesSourceDefinitions.Dachora.__StateRegister(__registry);
        EnemySpeciesSourceDefinitions.ChozoAndTube.__StateRegister(__registry);
        EnemySpeciesSourceDefinitions.Magdollite.__StateRegister(__registry);
    }
    internal static partial class Dachora
    {
        /// <summary>
        /// DefaultColors and SpeedColors are 0x20 bytes apart. ShineColors sits 0x80 bytes after
        /// SpeedColors.
        /// </summary>
        internal const int DefaultColors = 0xA7F225;
        internal const int SpeedColors = 0xA7F245;
        internal const int ShineColors = 0xA7F2C5;

        internal const int ImageBytes = 32;

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EnemySpeciesSourceDefinitions.Dachora))) { return; }
            __registry.Name(typeof(EnemySpeciesSourceDefinitions.Dachora), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions+Dachora", global::System.Array.Empty<global::System.Type>()));
        }
    }
    internal static partial class ChozoAndTube
    {
        /// <summary>
        /// The three tables are evenly spaced, 0x40 bytes apart.
        /// </summary>
        internal const int TubeCracksColors = 0xAAE2DD;
        internal const int WreckedShipColors = 0xAAE31D;
        internal const int LowerNorfairColors = 0xAAE35D;

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EnemySpeciesSourceDefinitions.ChozoAndTube))) { return; }
            __registry.Name(typeof(EnemySpeciesSourceDefinitions.ChozoAndTube), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions+ChozoAndTube", global::System.Array.Empty<global::System.Type>()));
        }
    }
    internal static partial class Magdollite
    {
        internal const int CycleColors = 0xA8AC1C;
        /// <summary>
        /// RowColors is a colour count. Combined with ColorWordBytes it gives 0x20 bytes per row
        /// past CycleColors.
        /// </summary>
        internal const int RowColors = 0x10;

        internal static void __StateRegister(global::SuperMetroid.Core.IStateGraphRegistry __registry)
        {
            if (!__registry.Begin(typeof(EnemySpeciesSourceDefinitions.Magdollite))) { return; }
            __registry.Name(typeof(EnemySpeciesSourceDefinitions.Magdollite), new global::SuperMetroid.Core.StateGraphName("SuperMetroid.AssetExtraction.CartridgeTables.EnemySpeciesSourceDefinitions+Magdollite", global::System.Array.Empty<global::System.Type>()));
        }
    }
}
