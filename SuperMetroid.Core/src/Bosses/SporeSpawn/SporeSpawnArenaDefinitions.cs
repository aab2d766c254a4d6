using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Bosses.SporeSpawn;

/// <summary>
/// Where the fight happens and how the flower is held against the wall.
/// </summary>
internal static partial class SporeSpawnArenaDefinitions
{
    /// <summary>
    /// Horizontal centre of the flower's home in room pixels.
    /// </summary>
    internal const int CentreX = 0x80;

    /// <summary>
    /// Vertical position of the flower's body anchor in room pixels.
    /// </summary>
    internal const int CentreY = 0x270;

    /// <summary>
    /// Upward travel when the fight starts.
    /// </summary>
    internal const int FightStartRise = 128;

    /// <summary>
    /// Underside of the ceiling the flower rests against.
    /// </summary>
    internal const int CeilingY = 0x230;

    /// <summary>
    /// Gap between the stalk and the body.
    /// </summary>
    internal const int StalkBodyGap = 0x28;

    /// <summary>
    /// Largest sway the widening may reach.
    /// </summary>
    internal const int WidenedSwayLimit = 40;

    /// <summary>
    /// How much each widening adds to the sway.
    /// </summary>
    internal const int SwayWidening = 8;

    /// <summary>
    /// How much narrower the vertical sway is than the horizontal one.
    /// </summary>
    internal const int VerticalSwayNarrowing = 16;

    /// <summary>
    /// Distance at which the dying drift counts as settled.
    /// </summary>
    internal const int DeathDriftSettleDistance = 8;

    /// <summary>
    /// Left edge of the idle dust.
    /// </summary>
    internal const int IdleDustLeft = 96;

    /// <summary>
    /// Top edge of the idle dust.
    /// </summary>
    internal const int IdleDustTop = 480;

    /// <summary>
    /// Lowest camera position during the fight.
    /// </summary>
    internal const int LowestCameraY = 464;

    /// <summary>
    /// Pixels moved per descent tick.
    /// </summary>
    internal const int DescentSpeed = 1;

    /// <summary>
    /// Number of drops left on death.
    /// </summary>
    internal const int DeathDrops = 16;

    /// <summary>
    /// Floor the spores fall to.
    /// </summary>
    internal const int SporeFloorY = 768;

    /// <summary>
    /// Sway radius during the descent.
    /// </summary>
    internal static readonly SporeSpawnSwayRadius DescentSwayRadius = new(48);

    /// <summary>
    /// One counterclockwise step of the sway per tick.
    /// </summary>
    internal static readonly TurnStep SwayStep = new(RotationAngle.FromSteps(1),
        RotationDirection.Counterclockwise);

    /// <summary>
    /// The stalk anchor's offset above the body anchor.
    /// </summary>
    internal static readonly Offset16<RoomPixels> StalkAnchorAboveBody = new(0, -0x48);

    /// <summary>
    /// Two steps per tick: twice the sway.
    /// </summary>
    internal static readonly RotationAngle FastSwayStep = RotationAngle.FromSteps(2);

    /// <summary>
    /// Offset that centres the hardening dust on the body.
    /// </summary>
    internal static readonly Offset16<RoomPixels> HardeningDustCentring = new(0x40, 0x40);

    /// <summary>
    /// Offset that centres the dying explosions on the body.
    /// </summary>
    internal static readonly Offset16<RoomPixels> DyingExplosionCentring = new(0x40, 0x20);

    /// <summary>
    /// Corner where the death drops appear.
    /// </summary>
    internal static readonly Position16<RoomPixels> DeathDropCorner = new(0x40, 0x210);
}
