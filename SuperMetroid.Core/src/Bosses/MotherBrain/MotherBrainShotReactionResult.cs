using SuperMetroid.Core.Compatibility;

namespace SuperMetroid.Core.Bosses.MotherBrain;

/// <summary>
/// The walk credit a body contact leaves behind and whether the hyper beam's
/// third-phase no-credit contact recoils.
/// </summary>
/// <param name="WalkCredit">The credit the shot leaves.</param>
/// <param name="HyperBeamRecoil">
/// The third-phase beam ran out of credit and recoils.
/// </param>
internal readonly partial record struct MotherBrainShotReactionResult(
    MotherBrainWalkCredit WalkCredit, bool HyperBeamRecoil);
