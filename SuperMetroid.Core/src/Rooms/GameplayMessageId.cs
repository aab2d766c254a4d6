/*
 * Gives each gameplay message box its message number, from item pickups to station and save
 * prompts.
 */
namespace SuperMetroid.Core.Rooms;

/// <summary>The gameplay message boxes, by message number: 1 to 26, then 28.</summary>
public enum GameplayMessageId
{
    EnergyTank = 1,
    MissileTank,
    SuperMissileTank,
    PowerBombTank,
    GrappleBeam,
    XrayScope,
    VariaSuit,
    SpringBall,
    MorphBall,
    ScrewAttack,
    HiJumpBoots,
    SpaceJump,
    SpeedBooster,
    ChargeBeam,
    IceBeam,
    WaveBeam,
    SpazerBeam,
    PlasmaBeam,
    Bombs,
    MapDataAccessCompleted,
    EnergyRechargeCompleted,
    MissileRechargeCompleted,
    SaveConfirmation,
    SaveCompleted,
    ReserveTank,
    GravitySuit,
    /// <summary>
    /// The members above count up from 1 to GravitySuit at 26; this one is set to 28 explicitly, so
    /// no member has the value 27.
    /// </summary>
    GunshipSaveConfirmation = 28,
}
