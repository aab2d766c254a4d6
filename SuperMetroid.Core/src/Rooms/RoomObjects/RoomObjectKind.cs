/*
 * Defines the value sets and narrow interfaces that room objects work with: the kinds of room
 * object and in-world collectible, a door-opening persistence choice, a collectible picture
 * source, and interfaces through which an object reads statue progress, drives a room's liquid and
 * water physics, and asks for station messages. None of the enums set explicit values, so each
 * member's number is its position in the declaration. Reordering or inserting a member therefore
 * renumbers everything after it. The interfaces hold no state, so the liquid line, speed and
 * message display belong entirely to whatever implements them.
 */
using SuperMetroid.Core.Spatial;

namespace SuperMetroid.Core.Rooms.RoomObjects;

/// <summary>
/// Red doors, eye doors and Draygon cannons come only facing left or right. Collectible entries do
/// not follow InWorldCollectibleKind order, so map by name, not by offset.
/// </summary>
public enum RoomObjectKind
{
    /// <summary>
    /// Values count up from zero in declaration order, so this member is 0 and every later member's
    /// number is its distance from here.
    /// </summary>
    RightwardsScrollExtension,
    LeftwardsScrollExtension,
    DownwardsScrollExtension,
    UpwardsScrollExtension,
    MapStation,
    EnergyStation,
    MissileStation,
    ScrollTrigger,
    ElevatorPlatform,
    SaveStation,
    SpeedBoosterEscape,
    BombTorizoGreyDoor,
    WreckedShipAtticHeldPlace,
    DownwardGate,
    DownwardGateShotBlock,
    GreyDoorFacingLeft,
    GreyDoorFacingRight,
    GreyDoorFacingUp,
    GreyDoorFacingDown,
    YellowDoorFacingLeft,
    YellowDoorFacingRight,
    YellowDoorFacingUp,
    YellowDoorFacingDown,
    GreenDoorFacingLeft,
    GreenDoorFacingRight,
    GreenDoorFacingUp,
    GreenDoorFacingDown,
    RedDoorFacingLeft,
    RedDoorFacingRight,
    MotherBrainEscapeRoomGate,
    MotherBrainGlass,
    BombTorizoHand,
    NoobTube,
    MetroidRoomClearance,
    EscapeRoomHeldPlace,
    EyeDoorEyeFacingRight,
    EyeDoorFacingRight,
    EyeDoorBottomFacingRight,
    EyeDoorEyeFacingLeft,
    EyeDoorFacingLeft,
    EyeDoorBottomFacingLeft,
    DraygonCannonFacingRight,
    DraygonCannonFacingRightDestroyed,
    DraygonCannonFacingLeft,
    /// <summary>
    /// Collectibles come in three families with different coverage: five exposed kinds, nineteen
    /// Chozo kinds starting at the missile tank, and three shot-block tanks. For example,
    /// ChozoMissileTank is 49 and ExposedEnergyTank is 44, a gap of 5, while MissileTank in
    /// InWorldCollectibleKind is 1, so offset arithmetic between the two enums gives the wrong
    /// member.
    /// </summary>
    ExposedEnergyTank,
    ExposedMissileTank,
    ExposedSuperMissileTank,
    ExposedPowerBombTank,
    ExposedMorphBall,
    ChozoMissileTank,
    ChozoSuperMissileTank,
    ChozoPowerBombTank,
    ChozoBombs,
    ChozoChargeBeam,
    ChozoIceBeam,
    ChozoHiJumpBoots,
    ChozoSpeedBooster,
    ChozoWaveBeam,
    ChozoSpazerBeam,
    ChozoSpringBall,
    ChozoVariaSuit,
    ChozoGravitySuit,
    ChozoXrayScope,
    ChozoPlasmaBeam,
    ChozoGrappleBeam,
    ChozoSpaceJump,
    ChozoScrewAttack,
    ChozoReserveTank,
    ShotBlockEnergyTank,
    ShotBlockMissileTank,
    ShotBlockSuperMissileTank,
    EyeDoorBlue,
    EyeDoorGreen,
    EyeDoorRed,
    EyeDoorYellow,
    GreenMetalDoorFacingLeft,
    GreenMetalDoorFacingRight,
    MetalCaps,
    MorphBallBomb,
    RedMetalDoorFacingLeft,
    RedMetalDoorFacingRight,
    RedOpeningFacingLeft,
    RedOpeningFacingRight,
    RedYellowOpeningFacingLeft,
    RedYellowOpeningFacingRight,
    YellowMetalDoorFacingLeft,
    YellowMetalDoorFacingRight,
}

internal enum CollectiblePictureSource
{
    SharedTankBlocks,
    OwnPicture,
}

public enum DoorOpeningPersistence
{
    Persistent,
    Transient,
}

public enum InWorldCollectibleKind
{
    /// <summary>
    /// Also counts from zero, so EnergyTank is 0 and ReserveTank is 20.
    /// </summary>
    EnergyTank,
    MissileTank,
    SuperMissileTank,
    PowerBombTank,
    Bombs,
    ChargeBeam,
    IceBeam,
    HiJumpBoots,
    SpeedBooster,
    WaveBeam,
    SpazerBeam,
    SpringBall,
    VariaSuit,
    GravitySuit,
    XrayScope,
    PlasmaBeam,
    GrappleBeam,
    SpaceJump,
    ScrewAttack,
    MorphBall,
    ReserveTank,
}

public interface ITourianStatueProgress
{
    bool IsFinished { get; }
}

/// <summary>
/// Either property may be null, and callers must handle that before using a base line or target
/// surface.
/// </summary>
public interface IRoomLiquid
{
    FixedCoordinate? BaseY { get; }
    int? TargetSurface { get; }
    void SetLiquidLevel(int line);
    void SetLiquidSpeed(SignedEightEight speed);
    void MoveLiquidAfter(int delay, SignedEightEight speed);
    void EndLiquidWaitNextUpdate();
    void HaltLiquid();
}

public interface IRoomWaterPhysics
{
    void EnableWaterPhysics();
}

internal interface IStationActivationMessages
{
    void RequestSaveConfirmation(SaveStationActivation save);
    void ShowSaveCompleted(SaveStationActivation save);
    void ShowStationMessage(GameplayMessageId message);
}
