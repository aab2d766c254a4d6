/*
 * Declares the map's elevator destinations, highlight cue, scroll directions, sprite ids and
 * station kinds.
 */
namespace SuperMetroid.Core.Frontend.Map;

public enum MapElevatorDestination
{
    Crateria,
    Brinstar,
    Norfair,
    WreckedShip,
    Maridia
}

enum MapHighlightCue
{
    Wrapped
}

public enum MapScrollDirection
{
    Left,
    Right,
    Up,
    Down
}

/// <summary>
/// The Elevator members share MapElevatorDestination's order, so destination n matches 14 + n. The
/// station sprites put Energy before Missile, unlike MapStationKind.
/// </summary>
public enum MapSpriteId
{
    ArrowRight,
    ArrowLeft,
    ArrowUp,
    ArrowDown,
    MarkerBoss,
    StationEnergy,
    StationMissile,
    StationMap,
    MarkerDefeatedBoss,
    MarkerGunship,
    IndicatorBacking,
    IndicatorSmall,
    IndicatorMiddle,
    IndicatorLarge,
    ElevatorCrateria,
    ElevatorBrinstar,
    ElevatorNorfair,
    ElevatorWreckedShip,
    ElevatorMaridia,
    WorldTitle,
    WorldCrateria,
    WorldBrinstar,
    WorldNorfair,
    WorldWreckedShip,
    WorldMaridia,
    WorldTourian,
}

public enum MapStationKind
{
    Missile,
    Energy,
    Map
}
