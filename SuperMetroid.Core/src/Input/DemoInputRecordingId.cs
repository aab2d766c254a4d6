/*
 * Names the recorded demo input sequences: twenty-four attract-mode demos and two intro sequences.
 */
namespace SuperMetroid.Core.Input;

/// <summary>
/// A recorded demo input, as <see cref="DemoInputRecordings.All"/> holds it.
/// </summary>
public enum DemoInputRecordingId
{
    AttractAdvancedGrappleBeam,
    AttractBrinstarDiagonalRoom,
    AttractCrystalFlash,
    AttractDachora,
    AttractDiagonalShinespark,
    AttractDiagonalShinesparkContinuation,
    AttractEyeDoor,
    AttractFirefleaRoom,
    AttractGauntletEntrance,
    AttractGrappleBeam,
    AttractIceBeam,
    AttractInfiniteBombJump,
    AttractKraid,
    AttractLandingSite,
    AttractLowerNorfairEntrance,
    AttractMissileDoor,
    AttractPrePhantoonHall,
    AttractPreSporeSpawnHall,
    AttractPseudoScrewAttack,
    AttractRedBrinstarElevator,
    AttractScrewAttack,
    AttractSpecialBeamAttack,
    AttractSpeedBooster,
    AttractTourianEntrance,
    /// <summary>
    /// Members take implicit values from 0 in declaration order, so inserting one renumbers every
    /// member after it. The list is alphabetical, with the two Intro members last.
    /// </summary>
    IntroBabyDiscoveryRunningLeft,
    IntroBabyDiscoveryStopAndLook,
}
