/*
 * Holds the fixed numbers for a falling debris piece: the row it starts on, the chance it is dark,
 * the column it drops in, its starting fall speed and the speed it gains on each step.
 * CeresFallingTiles reads StartingY and StartingFallSpeed when it spawns a piece. It reads
 * FallAcceleration on every move.
 */
#pragma warning disable 105
using System.Collections.Immutable;
using System.Diagnostics.CodeAnalysis;
using System.Security.Cryptography;
using SuperMetroid.Core.Animation;
using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Enemies;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.Backgrounds;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;
#pragma warning restore 105

namespace SuperMetroid.Core.Areas.Ceres;

internal static partial class CeresFallingDebrisDefinitions
{
    internal const int StartingY = 42;

    internal static readonly RandomChance PieceIsDark = RandomChance.Highest(1, RandomSampleField.RangePart(2));

    /// <summary>
    /// Sixteen X positions, matched to a OneOf(16) sample so that every sample value has an entry.
    /// They step by 16 pixels from 80 to 240, then by 32 pixels from 240 to 400.
    /// </summary>
    internal static readonly WeightedRandomChoice<int> ColumnX = WeightedRandomChoice<int>.InTurn(
        RandomSampleField.OneOf(16), 80, 96, 112, 128, 144, 160, 176, 192, 208, 224, 240, 272, 304, 336, 368, 400);

    /// <summary>
    /// Starting speed and acceleration are equal, so a piece's speed in sixteenths of a pixel
    /// counts up from 1 on every drop step.
    /// </summary>
    internal static readonly SignedEightEight StartingFallSpeed = SignedEightEight.FromPixelFraction(1, 16);

    internal static readonly SignedEightEight FallAcceleration = SignedEightEight.FromPixelFraction(1, 16);
    private static readonly bool __StateCatalogInitialized = StateGraphCatalogInitializations.Mark(typeof(CeresFallingDebrisDefinitions));
    internal static void __StateRegister(IStateGraphRegistry __registry)
    {
        if (!__registry.Begin(typeof(CeresFallingDebrisDefinitions)))
        {
            return;
        }
        __registry.Name(typeof(CeresFallingDebrisDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisDefinitions"));
        WeightedRandomChoice<int>.__StateRegister(__registry);
        WeightedRandomChoice<int>.__StateRegister(__registry);
        // Only ColumnX is listed in the catalog. The other members here are constants or read-only
        // values without a catalog entry.
        __registry.Catalog(typeof(CeresFallingDebrisDefinitions), new StateGraphName("SuperMetroid.Core.Areas.Ceres.CeresFallingDebrisDefinitions"),
            new StateGraphCatalogMember("ColumnX", () => ColumnX));
    }
}
