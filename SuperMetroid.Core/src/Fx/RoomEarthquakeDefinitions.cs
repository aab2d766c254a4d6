/*
 * Holds the fixed shake settings and frame counts that RoomEarthquake reads, including its
 * starting shake and the frame count its Sustain method hands to a timed countdown.
 */
using System.Collections.Immutable;
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Earthquakes;

namespace SuperMetroid.Core.Fx;

public static partial class RoomEarthquakeDefinitions
{
    public const int EnemyShakeDuration = 2;
    /// <summary>
    /// Sustain passes this to the countdown of a timed earthquake, while a continuous earthquake
    /// leaves it unused.
    /// </summary>
    public const int SustainedShakeFrames = 32;

    /// <summary>
    /// The two sides the screen swings between over and over.
    /// </summary>
    public static ImmutableArray<EarthquakeSide> ShakeSides { get; } =
    [
        EarthquakeSide.Far, EarthquakeSide.Far,
        EarthquakeSide.Near, EarthquakeSide.Near
    ];

    /// <summary>
    /// Every RoomEarthquake starts with this shake, and Stop keeps whatever shake was last set
    /// because it only resets the frame count.
    /// </summary>
    public static readonly EarthquakeShake UnshakenRoomShake = new(
        EarthquakeStrength.Light,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocks);

    public static readonly EarthquakeShake RisingLiquidShake = new(
        EarthquakeStrength.Medium,
        EarthquakeDirection.Horizontal,
        EarthquakeReach.RoomBlocksSceneryAndEnemies);

    public static IReadOnlyList<int> RisingLiquidSoundBaseDelays { get; } =
    [
        1, 3, 2, 1,
        1, 2, 2, 1
    ];

    internal static readonly RandomSampleField RisingLiquidSoundJitter = RandomSampleField.OneOf(4);
}
