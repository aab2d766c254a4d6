/*
 * Lists what a block does when it is shot, bombed, touched, spiked or grappled, with one reaction
 * enum per family, and how a room block is shown. No member has an explicit value, so each enum
 * numbers its members from 0 in declaration order. Inserting or moving a member renumbers every
 * member after it.
 */
namespace SuperMetroid.Core.Rooms.LevelData;

/// <summary>
/// Values 0–3 are respawning breaks and 4–7 permanent breaks, both in the size order 1x1, 2x1, 1x2,
/// 2x2. Each permanent size therefore sits four above its respawning twin: RespawningBreak2x1 is 1
/// and PermanentBreak2x1 is 5. The default value 0 is RespawningBreak1x1, not Nothing.
/// </summary>
public enum ShootableReaction
{
    RespawningBreak1x1,
    RespawningBreak2x1,
    RespawningBreak1x2,
    RespawningBreak2x2,
    PermanentBreak1x1,
    PermanentBreak2x1,
    PermanentBreak1x2,
    PermanentBreak2x2,
    RespawningPowerBombBlock,
    PermanentPowerBombBlock,
    RespawningSuperMissileBlock,
    PermanentSuperMissileBlock,
    Nothing,
    CollisionProbe,
    IgnoresShots,
    BlueDoorCapLeft,
    BlueDoorCapRight,
    BlueDoorCapUp,
    BlueDoorCapDown,
    ResidentObjectTrigger,
    CollectibleTrigger,
    /// <summary>
    /// The eight gate triggers run colour by colour in DownwardGateTriggerColor's order, with left
    /// before right.
    /// </summary>
    GateTriggerBlueLeft,
    GateTriggerBlueRight,
    GateTriggerRedLeft,
    GateTriggerRedRight,
    GateTriggerGreenLeft,
    GateTriggerGreenRight,
    GateTriggerYellowLeft,
    GateTriggerYellowRight,
    AnimalEscape,
    NothingWhenSolid,
}

/// <summary>
/// Keeps ShootableReaction's break kinds without their sizes: respawning then permanent, for plain,
/// power bomb and super missile breaks.
/// </summary>
public enum ShotBlockReaction
{
    RespawningBreak,
    PermanentBreak,
    RespawningPowerBombBreak,
    PermanentPowerBombBreak,
    RespawningSuperMissileBreak,
    PermanentSuperMissileBreak,
    Nothing,
    CollisionProbe,
}

/// <summary>
/// Uses the same 0–7 size layout as ShootableReaction, with Nothing at 8 and Inert at 9.
/// </summary>
public enum BombableReaction
{
    RespawningBreak1x1,
    RespawningBreak2x1,
    RespawningBreak1x2,
    RespawningBreak2x2,
    PermanentBreak1x1,
    PermanentBreak2x1,
    PermanentBreak1x2,
    PermanentBreak2x2,
    Nothing,
    Inert,
}

public enum GrappleReaction
{
    Anchor,
    RespawningBreakableAnchor,
    PermanentBreakableAnchor,
    UnrevealedAnchor,
    Rejected,
}

public enum RoomBlockShown
{
    Block,
    Nothing,
    BeyondRoom,
    CollectiblePairBlock,
}

public enum BlockReactionFamily
{
    Shootable,
    Bombable,
    Special,
    SpecialAir,
    Spike,
    Grapple,
}

public enum SpecialAirReaction
{
    PassesThrough,
    RightwardConveyorOnFoot,
    LeftwardConveyorOnFoot,
    RightwardConveyor,
    LeftwardConveyor,
    ScrollTrigger,
    FloorPlant,
    CeilingPlant,
    QuicksandSurface,
    SubmergingQuicksand,
    SlowSandfall,
    FastSandfall,
    SlowRespawningSpeedBlock,
    SlowPermanentSpeedBlock,
    DachoraRespawningSpeedBlock,
    PermanentSpeedBlock,
    WreckedShipChozoHand,
    LowerNorfairChozoHand,
}

public enum SpecialBlockReaction
{
    RespawningCrumble1x1,
    RespawningCrumble2x1,
    RespawningCrumble1x2,
    RespawningCrumble2x2,
    PermanentCrumble1x1,
    PermanentCrumble2x1,
    PermanentCrumble1x2,
    PermanentCrumble2x2,
    XrayRevealedSolid,
    RespawningSpeedBlock,
    PermanentSpeedBlock,
    BombRevealsSpeedBlock,
    CollectibleTrigger,
    MapStationRight,
    MapStationLeft,
    EnergyStationRight,
    EnergyStationLeft,
    MissileStationRight,
    MissileStationLeft,
    SaveStationFloor,
    Solid,
    WreckedShipChozoHand,
    LowerNorfairChozoHand,
    SlowRespawningSpeedBlock,
    SlowPermanentSpeedBlock,
    BrinstarRespawningSpeedBlock,
    BrinstarPermanentSpeedBlock,
}

public enum SpikeReaction
{
    HeavySpike,
    LightSpike,
    DamagingSpikeAir,
    TurretSpike,
    Harmless,
    XrayRevealed,
    EnemyBreakable,
    HarmlessLetsGrappleThrough,
    EnemyBreakableLetsGrappleThrough,
}
