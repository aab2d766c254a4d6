/*
 * Bundles the per-frame state that enemy logic reads: camera, Samus's state and controller input,
 * room level data, her projectiles, bombs and colours, and frame counters. Every property is
 * init-only and all but one are required, so a frame is filled in by one object initializer and
 * then only read.
 */
using SuperMetroid.Core.Compatibility;
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Colours;
using SuperMetroid.Core.Samus.Movement;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal sealed partial record RoomEnemyFrame : IStateGraphNode
{
    public required Position16<RoomPixels> Camera { get; init; }
    public required bool TimeIsFrozen { get; init; }

    public required SamusState Samus { get; init; }
    public required GameplayAction NewlyPressedControllerInput { get; init; }
    public required RoomLevelData Level { get; init; }
    public required GameplayAction ControllerInput { get; init; }
    public required SamusProjectileSystem SamusProjectiles { get; init; }
    public required SamusColours SamusColours { get; init; }
    /// <summary>
    /// Not stored: each read builds a new value from the current SamusProjectiles and SamusColours.
    /// </summary>
    public PseudoScrewCharge PseudoScrew => new(SamusProjectiles, SamusColours);
    public required ShortFrameCount ShortCounter { get; init; }
    public required SamusBombProjectileSystem SamusBombs { get; init; }

    public required int FrameCounter { get; init; }
    public required SamusScrollCheckpoint SamusPreviousPositionCheckpoint { get; init; }
}
