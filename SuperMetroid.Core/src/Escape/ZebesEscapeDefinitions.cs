using System.CodeDom.Compiler;
using SuperMetroid.Core;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;

namespace SuperMetroid.Core.Escape;

/// <summary>Authored mission material for the Zebes escape state machine.</summary>
[StateGraphCatalog]
public static partial class ZebesEscapeDefinitions
{
    /// <summary>Length of the diagonal shaking phase in frames.</summary>
    public const int DiagonalFrames = 42;

    /// <summary>Full-screen horizontal light quake with barriers.</summary>
    public static readonly EarthquakeShake LightHorizontal = new(
        EarthquakeStrength.Light,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>Full-screen horizontal medium quake with barriers.</summary>
    public static readonly EarthquakeShake MediumHorizontal = new(
        EarthquakeStrength.Medium,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>Full-screen medium diagonal quake with barriers.</summary>
    internal static readonly EarthquakeShake MediumDiagonal = new(
        EarthquakeStrength.Medium,
        EarthquakeDirection.Diagonal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>Full-screen strong diagonal quake with barriers.</summary>
    internal static readonly EarthquakeShake StrongDiagonal = new(
        EarthquakeStrength.Strong,
        EarthquakeDirection.Diagonal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>About one diagonal every 128 active frames on average.</summary>
    internal static readonly RandomChance LightShakeTurnsDiagonal =
        RandomChance.Lowest(1, RandomSampleField.RangePart(128));

    /// <summary>About three diagonals every 512 active frames on average.</summary>
    internal static readonly RandomChance MediumShakeTurnsDiagonal =
        RandomChance.Lowest(3, RandomSampleField.RangePart(512));

    /// <summary>Outdoor explosions every two updates.</summary>
    internal static readonly UpdateCadence OutdoorExplosion = new(2, 0);

    /// <summary>Indoor explosions every four updates.</summary>
    internal static readonly UpdateCadence IndoorExplosion = new(4, 0);

    /// <summary>X is one of 256 values.</summary>
    internal static readonly RandomSampleField ExplosionScreenX = RandomSampleField.OneOf(0x100);

    /// <summary>Y is a low-byte modulo 256 value.</summary>
    internal static readonly RandomSampleField ExplosionScreenY = RandomSampleField.RangePart(0x100);

    /// <summary>Sixteen-entry explosion choice.</summary>
    internal static readonly RandomSampleField ExplosionChoice = RandomSampleField.OneOf(0x10);

    /// <summary>Strong horizontal quake with barriers.</summary>
    public static readonly EarthquakeShake MainstreetQuake = new(
        EarthquakeStrength.Strong,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    /// <summary>Strong horizontal quake that reaches room blocks only.</summary>
    public static readonly EarthquakeShake LandingQuake = new(
        EarthquakeStrength.Strong,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocks);

    /// <summary>Light horizontal shake that can turn into a medium diagonal shake.</summary>
    public static readonly EscapeDiagonalShaking LightShakingTurnsMediumDiagonal = new(
        LightHorizontal,
        MediumDiagonal,
        LightShakeTurnsDiagonal);

    /// <summary>Medium horizontal shake that can turn into a strong diagonal shake.</summary>
    public static readonly EscapeDiagonalShaking MediumShakingTurnsStrongDiagonal = new(
        MediumHorizontal,
        StrongDiagonal,
        MediumShakeTurnsDiagonal);
}
