/*
 * A read-only bundle handed to AI steps: camera, Samus, controller input, level, Samus's
 * projectiles and bombs, pseudo screw charge and clock. It repeats all four members of
 * IRoomEnemyActorContext without extending it, so implementing one does not satisfy the other.
 */
using SuperMetroid.Core.Input;
using SuperMetroid.Core.Rooms;
using SuperMetroid.Core.Rooms.LevelData;
using SuperMetroid.Core.Samus;
using SuperMetroid.Core.Samus.Projectiles;
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Enemies;

internal interface IEnemyAiFrame
{
    Position16<RoomPixels> Camera { get; }
    SamusState Samus { get; }
    /// <summary>
    /// NewlyPressedControllerInput and ControllerInput share a type, so swapping them still
    /// compiles.
    /// </summary>
    GameplayAction NewlyPressedControllerInput { get; }
    GameplayAction ControllerInput { get; }
    RoomLevelData Level { get; }
    SamusProjectileSystem SamusProjectiles { get; }
    PseudoScrewCharge PseudoScrew { get; }
    SamusBombProjectileSystem SamusBombs { get; }
    FrameCounters Clock { get; }
}
