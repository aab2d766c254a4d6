using SuperMetroid.Core.Audio;
using SuperMetroid.Core.Earthquakes;
using SuperMetroid.Core.Enemies.Projectiles;
using SuperMetroid.Core.Rooms.Doors;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>Constants, earthquakes, and mechanics of Mother Brain's dying sequence (the alive
/// cycle lives in <see cref="MotherBrainDefinitions"/>).</summary>
public static partial class MotherBrainDeathDefinitions
{
    /// <summary><c>EscapeMusic</c> — the track started for the escape sequence.</summary>
    public const MusicTrack EscapeMusicTrack = MusicTrack.Escape;

    /// <summary>
    /// Strong diagonal shake for the rainbow beam; the escape uses Medium and the brain landing
    /// uses Light.
    /// </summary>
    public static readonly EarthquakeShake RainbowBeamEarthquake = new(
        EarthquakeStrength.Strong, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocks);

    /// <summary>
    /// Light shake when the falling brain body lands after accelerating by BrainFallAcceleration.
    /// </summary>
    public static readonly EarthquakeShake BrainLandingEarthquake = new(
        EarthquakeStrength.Light, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocks);

    /// <summary>Downward acceleration of the falling brain body: 1/8 pixel.</summary>
    public static readonly SignedEightEight BrainFallAcceleration = SignedEightEight.FromPixelFraction(1, 8);

    /// <summary>The earthquake shaking the room during the escape.</summary>
    public static readonly EarthquakeShake EscapeEarthquake = new(
        EarthquakeStrength.Medium, EarthquakeDirection.Diagonal, EarthquakeReach.RoomBlocks);

    /// <summary>Door fragments drift left through a small-dust cloud
    /// (<see cref="DoorFragmentDust"/>) and sink.</summary>
    public static readonly SignedEightEight DoorFragmentDrag = SignedEightEight.FromPixelFraction(1, 16);

    /// <summary>
    /// This is twice the drag, so fragments gain downward speed faster than they lose leftward
    /// speed. It is the same 1/8 pixel as the brain's fall.
    /// </summary>
    public static readonly SignedEightEight DoorFragmentGravity = SignedEightEight.FromPixelFraction(1, 8);

    /// <summary>Lifetime of a door fragment: 33 updates.</summary>
    public const int DoorFragmentLifetimeUpdates = 33;

    /// <summary>Door left edge: room pixel $10 (one block).</summary>
    public const int DoorX = 0x10;

    /// <summary>Door top: block row $08 × 16 = room pixel $80.</summary>
    public const int DoorY = 0x80;

    /// <summary>Vertical offset of the door dust cloud, in pixels.</summary>
    public const int DoorDustYOffset = 4;

    public const DustExplosionAnimation DoorFragmentDust = DustExplosionAnimation.SmallDustCloud;

    /// <summary>Screen position of the subtitle text.</summary>
    public const int SubtitleX = 128;
    public const int SubtitleY = 192;

    /// <summary>
    /// Updates between escape door dust clouds. The four positions below straddle the door at x 16,
    /// y 128.
    /// </summary>
    internal const int EscapeDoorDustIntervalUpdates = 4;

    /// <summary>Spawn positions of the escape door's dust clouds, in room pixels.</summary>
    internal static IReadOnlyList<Position16<RoomPixels>> EscapeDoorDustPositions { get; } =
    [
        new Position16<RoomPixels>(24, 116),
        new Position16<RoomPixels>(9, 144),
        new Position16<RoomPixels>(24, 128),
        new Position16<RoomPixels>(8, 108)
    ];

    /// <summary>
    /// Block coordinates, not pixels: row 6 × 16 = room pixel $60, two rows above the door top at
    /// $80.
    /// </summary>
    internal static readonly Position16<RoomBlocks> EscapeDoorBlock = new(0, 6);

    /// <summary>The door opened for the escape.</summary>
    public static readonly DoorDefinition EscapeDoor = TourianDoorDefinitions.MotherBrainToTourianEscape1;

    /// <summary>The escape door block's reaction: extending with a delta of -1.</summary>
    public static readonly RoomBlockBehavior EscapeDoorExtensionBehavior = RoomBlockBehavior.Extending(-1);
}
