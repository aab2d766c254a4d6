/*
 * Names the draw looks, phases and sequences of resident room objects: Kraid's room clearing,
 * collectibles, and the downward gate with its coloured triggers and projectiles. Each enum
 * numbers its members from 0 in declaration order, so an unset value reads as the first member,
 * for example CollectedEmpty for a collectible phase.
 */
namespace SuperMetroid.Core.Rooms.RoomObjects;

internal enum KraidRoomDraw
{
    CeilingBackgroundLeftEdge,
    CeilingBackgroundOddColumn,
    CeilingBackgroundEvenColumn,
    SpikeBackgroundLeftColumn,
    SpikeBackgroundRightColumn,
    ClearCeiling,
    ClearSpikes,
}

/// <summary>
/// Dim and bright looks come in mixed order from tank to tank, so no fixed offset leads from one to
/// the other. EnergyTankBright precedes EnergyTankDim, while MissileTankDim precedes
/// MissileTankBright.
/// </summary>
internal enum CollectibleDraw
{
    Empty,
    ChozoOrbDim, ChozoOrbGlowing, ChozoOrbBright, ChozoOrbBurst,
    EnergyTankBright, EnergyTankDim, MissileTankDim, MissileTankBright,
    SuperMissileTankDim, SuperMissileTankBright, PowerBombTankBright, PowerBombTankDim,
    SolidPairPrimaryLook, SolidPairAlternateLook,
    FirstDoorPairPrimaryLook, FirstDoorPairAlternateLook,
    SecondDoorPairPrimaryLook, SecondDoorPairAlternateLook,
    ThirdDoorPairPrimaryLook, ThirdDoorPairAlternateLook,
    ShotBlockIntact, ShotBlockCracking, ShotBlockDust,
}

public enum CollectiblePhase
{
    CollectedEmpty,
    Visible,
    VisibleTouched,
    ChozoOrb,
    ChozoOrbShot,
    ChozoOrbBurst,
    ShotBlock,
    ShotBlockShot,
    ShotBlockReveal,
    CollectedShotBlockReveal,
    ShotBlockVisible,
    ShotBlockVisibleTouched,
    ShotBlockReconceal,
    CollectedShotBlock,
    CollectedShotBlockShot,
    CollectedShotBlockEmpty,
    CollectedShotBlockRespawn,
    AwaitingMessage,
    ResumeAfterMessage,
    EmptyAwaitingDelete,
}

public enum CollectiblePresentation
{
    Exposed,
    ChozoOrb,
    ShotBlock,
}

internal enum CollectibleSequence
{
    OrbPulsing,
    OrbBurst,
    Looks,
    RevealedLastPrimary,
    RevealedLastAlternate,
    ShotBlockReveal,
    ShotBlockConceal,
    CollectedShotBlockEmpty,
    ShotBlockRespawn,
    PickedUpEmpty,
}

internal enum DownwardGateMovement
{
    None,
    Lowering,
    Rising,
}

internal enum DownwardGatePart
{
    Column,
    LeftTrigger,
    RightTrigger,
}

internal enum DownwardGatePhase
{
    Starting,
    Closed,
    Reopening,
    Open,
    Closing,
}

internal enum DownwardGateProjectileCueKind
{
    StartSliding,
    StopSliding,
    Delete,
}

public enum DownwardGateProjectileKind
{
    Closed,
    Moving,
}

/// <summary>
/// Both runs count three blocks: Moving, then MovedOneBlock to MovedThreeBlocks and Stopping; and
/// Rising, then RisenOneBlock to RisenThreeBlocks and Vanishing.
/// </summary>
internal enum DownwardGateProjectileSegment
{
    Moving,
    MovedOneBlock,
    MovedTwoBlocks,
    MovedThreeBlocks,
    Stopping,
    Closed,
    Rising,
    RisenOneBlock,
    RisenTwoBlocks,
    RisenThreeBlocks,
    Vanishing,
}

internal enum DownwardGateSegment
{
    Closing,
    Reopening,
    Closed,
    Open,
}

/// <summary>
/// Four colours times left and right give the eight trigger looks in DownwardGateDraw and the eight
/// gate triggers in ShootableReaction, both in this colour order.
/// </summary>
public enum DownwardGateTriggerColor
{
    Blue,
    Red,
    Green,
    Yellow,
}

internal interface IShootableRoomObject
{
    void Strike(ResidentObjectProjectileHit hit);
}
